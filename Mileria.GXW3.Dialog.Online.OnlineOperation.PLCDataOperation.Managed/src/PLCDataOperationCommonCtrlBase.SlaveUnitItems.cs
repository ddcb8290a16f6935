/*
 * Decides whether a PLC data write, read or delete may go ahead and gathers the data those
 * decisions need. Slave-unit lists come from whichever controller service matches m_TabMode.
 * CheckSlaveUnitSettingToWrite then tests the selected unit and slave parameters against bits in
 * WorkDeviceNo99 and a CPU kind from the hardware info service, and CheckNumberOfSlaveUnitToWrite
 * counts the checked slave units. Other helpers read project parameters from the entity tree to
 * check slot assignments, synchronization settings, remote-password unit IDs and recording
 * settings, and fetch file sizes and CRCs from controllers or a communication channel. A refused
 * check shows a message and records error code 50 or 51 through SetErrorCodeOpenIF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        #region ХMЕlЯ§e3ЧrМzЛЕЭLЛLП~Я§fЦЖuЯФЯАЦЖЭOЯЁ

        //  Я§eЯ§ЭЯ§Я§ХMЕlЯ§e3ЧrМzЛЕЭLЛLП~Я§f
        public virtual uint GetSlaveUnitItemDataList(
            ref Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety)
        {
            // Starts at 0, so a tab mode that matches no case returns 0 (success) and leaves the
            // list as the caller passed it in.
            uint uiRet = 0;
            // A new service provider is made on each call, and each case resolves its own
            // controller interface from it.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();

            // The five cases have the same shape and differ only in the controller interface they
            // request, so a new tab mode needs its own case here.
            switch (m_TabMode)
            {
                // ¦Ц(AГkЯФЯАООМzЛЕЭLЛLП~mЯЕf
                case tabMode.Write:
                    {
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController ctrl = null;
                        // When no controller of this type is registered, ctrl stays null and the
                        // method reports failure code 1.
                        provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController>(out ctrl);
                        if (ctrl != null)
                        {
                            // The controller fills the list passed by ref, and its return code
                            // goes back to the caller unchanged.
                            uiRet = ctrl.GetSlaveUnitItemDataList(ref slaveUnitItemDataList, usDriveNo,bSafety);
                        }
                        else
                        {
                            // 1 is the only failure code this method makes itself; any other
                            // nonzero value comes from a controller.
                            uiRet = 1;
                        }
                        break;
                    }

                // ¦Ц(Axu|МzЛЕЭLЛLП~mЯЕf
                case tabMode.Read:
                    {
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationReadController ctrl = null;
                        provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationReadController>(out ctrl);
                        if (ctrl != null)
                        {
                            uiRet = ctrl.GetSlaveUnitItemDataList(ref slaveUnitItemDataList, usDriveNo,bSafety);
                        }
                        else
                        {
                            uiRet = 1;
                        }
                        break;
                    }

                // ¦Ц(A°О§мМzЛЕЭLЛLП~mЯЕf
                case tabMode.Delete:
                    {
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationDeleteController ctrl = null;
                        provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationDeleteController>(out ctrl);
                        if (ctrl != null)
                        {
                            uiRet = ctrl.GetSlaveUnitItemDataList(ref slaveUnitItemDataList, usDriveNo,bSafety);
                        }
                        else
                        {
                            uiRet = 1;
                        }
                        break;
                    }

                // ¦Ц(A¬К¬MУmЧKЯФЯАООМzЛЕЭLЛLП~mЯЕf
                case tabMode.MemCardWrite:
                    {
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationMemCardWriteController ctrl = null;
                        provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationMemCardWriteController>(out ctrl);
                        if (ctrl != null)
                        {
                            uiRet = ctrl.GetSlaveUnitItemDataList(ref slaveUnitItemDataList, usDriveNo,bSafety);
                        }
                        else
                        {
                            uiRet = 1;
                        }
                        break;
                    }

                // ¦Ц(A¬К¬MУmЧKЯФЯАxu|МzЛЕЭLЛLП~mЯЕf
                case tabMode.MemCardRead:
                    {
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationMemCardReadController ctrl = null;
                        provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationMemCardReadController>(out ctrl);
                        if (ctrl != null)
                        {
                            uiRet = ctrl.GetSlaveUnitItemDataList(ref slaveUnitItemDataList, usDriveNo,bSafety);
                        }
                        else
                        {
                            uiRet = 1;
                        }

                        break;
                    }

                // Tab modes other than the five above do nothing and keep uiRet at 0.
                default:
                    break;
            }

            return uiRet;
        }

        /// <summary>
        /// Returns false to stop the write. Two cases are told apart: slave parameters selected
        /// without their parent unit parameter, which goes through CPU capability checks and then a
        /// confirmation dialog; or a unit parameter selected without its slave parameters while
        /// slave parameters already exist, which only asks for confirmation. When both pass, the
        /// number of checked slave units is then checked against the limit.
        /// </summary>
        bool CheckSlaveUnitSettingToWrite(bool bSelectUnitParam, bool bSelectSlaveUnitParam, bool bSelectSafetyUnitParam, bool bSelectSafetySlaveUnitParam)
        {
            bool ret = true;

            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwProvider;
            // The CPU kind read here through GetSupportInfo(1, 26300) picks both the capability
            // branch and the message shown when the count check fails.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwProvider);
            int CpuKind = hwProvider.GetSupportInfo(1ul, 26300ul);
            bool bContinue = false;

            // True when standard slave parameters are chosen without the standard unit parameter,
            // or safety slave parameters without the safety unit parameter; either pair alone is
            // enough.
            if ((bSelectSlaveUnitParam && !bSelectUnitParam)
                || (bSelectSafetySlaveUnitParam && !bSelectSafetyUnitParam)
                )
            {
                // Refuses when bit 0x0040 of WorkDeviceNo99[2] is clear, unless the CPU is
                // iQLbEntityDriver. With WorkDeviceNo99[2] = 0x0041, the bit is set, so the next
                // test runs.
                if (0 == (WorkDeviceNo99[2] & 0x0040) && (int)Mileria.GXW3.HardwareInfo.Managed.CPUKinds.iQLbEntityDriver != CpuKind)
                {
                    ShowMessage(GetString( GXW3StringID._3000100) + GetString( GXW3StringID._3000252));
                    // Code 50 marks a refused configuration; 51 below marks a slave unit count
                    // over the limit.
                    SetErrorCodeOpenIF(50u);
                    ret = false;
                }
                else if ((WorkDeviceNo99[7] & 0x0080) == 0 && (int)Mileria.GXW3.HardwareInfo.Managed.CPUKinds.FXv == CpuKind
                    && IsIncludeTSNMotionUnitSetting_FXV()
                    )
                {
                    // Reached only when the first test passed. An FXv CPU whose WorkDeviceNo99[7]
                    // has bit 0x0080 clear is refused when its project holds a TSN motion unit
                    // setting.
                    ShowMessage(GetString(GXW3StringID._3000100) + GetString(GXW3StringID._3000347));
                    SetErrorCodeOpenIF(50u);
                    ret = false;
                }
                else if ((WorkDeviceNo99[7] & 0x0080) == 0 && (int)Mileria.GXW3.HardwareInfo.Managed.CPUKinds.iQLbEntityDriver == CpuKind
                    && IsIncludeTSNMotionUnitSetting_IQL()
                    )
                {
                    // Same test for iQLbEntityDriver, which the first test let through whatever
                    // the WorkDeviceNo99[2] bit was.
                    ShowMessage(GetString(GXW3StringID._3000100) + GetString(GXW3StringID._3000347));
                    SetErrorCodeOpenIF(50u);
                    ret = false;
                }
                else
                {
                    // All capability tests passed, so the user is asked to confirm. Button2 is the
                    // default, so pressing Enter answers No, and only No sets ret to false.
                    uint uiStrId = 3000299;
					if (System.Windows.Forms.DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(
                            GetString( (GXW3StringID)uiStrId),
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2))
                    {
                        ret = false;
                    }
                }
            }
            else
            {
                // This branch covers selections where no slave parameter set is chosen without its
                // unit parameter.
                uint uiStrId = 0;

                if (!bSelectSlaveUnitParam)
                {
                    // ЯXNbNІ»ауЯ~s_UnitParamCtrl_Safe = trueЯ»ж―іW[V nКutCё|ef[^ТkЯ«
                    if (bSelectUnitParam && m_GetExistSlvPrmDelegate(false, 4))
                    {
                        // The standard unit parameter is chosen without its slave parameters, and
                        // the delegate reports existing slave parameters for the standard side
                        // (false, 4); writing the unit parameter alone then needs confirmation.
                        bContinue = true;
                    }
                }

                // and ЯXNbNІ»ауЯ~s_UnitParamCtrl_Safe = falseЯ»ж―k[VЖp_I nКutCё|ef[^ТkЯ«
                if (!bContinue && !bSelectSafetySlaveUnitParam)
                {
                    // The safety side is checked only when the standard side did not already set
                    // bContinue, so at most one dialog is shown.
                    if (bSelectSafetyUnitParam && m_GetExistSlvPrmDelegate(true, 4))
                    {
                        bContinue = true;
                    }
                }

                if (bContinue)
                {
                    // One confirmation covers both sides; answering No blocks the write.
                    uiStrId = 3000298;
                    if (System.Windows.Forms.DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(
                        GetString( (GXW3StringID)uiStrId),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2))
                    {
                        ret = false;
                    }
                }
            }

            // The count check runs only after every earlier check or dialog allowed the write, and
            // only when some slave parameter set is selected.
            if (ret)
            {
                if (bSelectSlaveUnitParam || bSelectSafetySlaveUnitParam)
                {
                    // qrAДywЄВθИЬ
                    ret = CheckNumberOfSlaveUnitToWrite(bSelectSlaveUnitParam, bSelectSafetySlaveUnitParam);
                    // A false result here means the count of checked slave units passed the limit
                    // for this CPU kind.
                    if (!ret)
                    {
                        if ((int)Mileria.GXW3.HardwareInfo.Managed.CPUKinds.FXv == CpuKind)
                        {
                            // FXv gets a fixed message; other CPUs get message 3000304 with
                            // m_uiSlaveUnitMax filled in. With m_uiSlaveUnitMax = 16, for example,
                            // the text shows 16.
                            ShowMessage((GXW3StringID)3000346, (System.Windows.Forms.IWin32Window)null);
                        }
                        else
                        {
                            ShowMessage(String.Format(GetString(GXW3StringID._3000304), m_uiSlaveUnitMax));
                        }

                        SetErrorCodeOpenIF(51u);
                    }
                }
            }

            return ret;
        }

        // Й╣ХМкЙ░ЭНОьзнК¤ДВДЗЩКqrAДywЄВθИЬ
        bool CheckNumberOfSlaveUnitToWrite(bool bSelectSlaveUnitParam, bool bSelectSafetySlaveUnitParam)
        {
            // Builds one list of standard and safety slave units, counts those with bCheck set,
            // and compares the count with the limit for the CPU kind. When either list fetch
            // fails, nothing is counted and true is returned.
            bool ret = true;
            uint uiRet = 0;
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider ProviderHWInfo;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out ProviderHWInfo);
            int CpuKind = ProviderHWInfo.GetSupportInfo(1ul, 26300ul);

            // Starts empty; it is replaced by the standard list when that set is selected, and the
            // safety entries are then appended.
            List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.SlaveUnitSettingInfo> slaveUnitList
                = new List< Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.SlaveUnitSettingInfo>();

            if (bSelectSlaveUnitParam)
            {
                Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.SlaveUnitSettingInfoList slvItemList = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.SlaveUnitSettingInfoList();
                // Uses drive number 4 and bSafety false for the standard list; the safety call
                // below passes true.
                uiRet = GetSlaveUnitItemDataList(ref slvItemList, 4, false);

                if (0 != uiRet)
                {
                    // A failed standard fetch skips both the safety fetch and the count, and leads
                    // straight to the return of true.
                    goto End;
                }
                slaveUnitList = slvItemList.DataList;
            }
            if (bSelectSafetySlaveUnitParam)
            {
                Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.SlaveUnitSettingInfoList safetySlvItemList = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.SlaveUnitSettingInfoList();
                // A failed safety fetch also skips the count, even when the standard list was read
                // without error.
                uiRet = GetSlaveUnitItemDataList(ref safetySlvItemList, 4, true);
                if (0 == uiRet)
                {
                    slaveUnitList.AddRange(safetySlvItemList.DataList);
                }
            }

        End:
            if (0 == uiRet)
            {
                // Only checked entries count. For example, three standard entries with two checked
                // plus one checked safety entry give 3, and against a limit of 2 that returns
                // false.
                uint uiCheckCount = 0;
                foreach (Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.SlaveUnitSettingInfo slvInfo in slaveUnitList)
                {
                    if (slvInfo.bCheck) uiCheckCount++;
                }

                // FXv uses m_uiSlaveUnitMaxFXV and other CPUs m_uiSlaveUnitMax. The test is
                // strictly greater than, so a count equal to the limit passes.
                if ((int)Mileria.GXW3.HardwareInfo.Managed.CPUKinds.FXv == CpuKind)
                {
                    if (m_uiSlaveUnitMaxFXV < uiCheckCount)
                    {
                        ret = false;
                    }
                }
                else
                {
                    if (m_uiSlaveUnitMax < uiCheckCount)
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }
        #endregion ХMЕlЯ§e3ЧrМzЛЕЭLЛLП~Я§fЦЖuЯФЯАЦЖЭOЯЁ

        #region ЯХМvЯXЪ¦uЧvЯкЯФЯАЦЖЭOЯЁ

        /// <summary>
        /// Sets both sizes to 0 first, so they have a defined value when no memory-card controller
        /// is found. Memory-card operations use the controller from the service provider; all
        /// others use the write controller held in m_lpiPlcDataOperationWriteController.
        /// </summary>
        protected bool GetFileDataSizeActual(int Kind, string szFileName, ulong ElementID, ref List<ulong> ElementList, int lFileDataSizeVer, out ulong lFileSize, out ulong lProgramMemorySize)
        {
            bool bRet = false;

            lFileSize = 0;
            lProgramMemorySize = 0;

            if (m_bMemCardReadWrite)
            {
                Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                if (provider != null)
                {
                    Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationMemCardWriteController ctrl = null;
                    provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationMemCardWriteController>(out ctrl);
                    if (ctrl != null)
                    {
                        // The element list is passed by ref, so the controller can change what the
                        // caller sees.
                        bRet = ctrl.GetFileDataSize(Kind, szFileName, ElementID, ref ElementList, lFileDataSizeVer, out lFileSize, out lProgramMemorySize);
                    }
                }
            }
            else
            {
                bRet = m_lpiPlcDataOperationWriteController.GetFileDataSize(Kind, szFileName, ElementID, ref ElementList, lFileDataSizeVer, out lFileSize, out lProgramMemorySize);
            }

            return bRet;
        }

        /// <summary>
        /// Only ever sets bLocalRemoteStop to true and never clears it, so calling this once per
        /// item ORs the results. Any kind outside the five listed needs it. For the five listed
        /// kinds, it is needed only when the safety-file RUN write is off.
        /// </summary>
        void IsRemoteStopFile(int treeItemKind, bool bRunWriteSafetyFile, ref bool bLocalRemoteStop)
        {
            if ((int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.Parameter == treeItemKind
                || (int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.UnitParameter == treeItemKind
                || (int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.MultiCpuSetting == treeItemKind
                || (int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.RoutingInfo == treeItemKind
                || (int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.LinkDirectDeviceSetting == treeItemKind)
            {
                if (!bRunWriteSafetyFile)
                {
                    bLocalRemoteStop = true;
                }
            }
            else
            {
                bLocalRemoteStop = true;
            }
        }

        /// <summary>
        /// Unlike IsRemoteStopFile, Parameter is not in this set. True only for unit parameter,
        /// multi-CPU, link direct device or routing items while the safety-file RUN write is on.
        /// </summary>
        bool IsRunWriteSafetyFileNonProgram(int treeItemKind, bool bRunWriteSafetyFile)
        {
            bool ret = false;

            if ((int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.UnitParameter == treeItemKind
                || (int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.MultiCpuSetting == treeItemKind
                || (int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.LinkDirectDeviceSetting == treeItemKind
                || (int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.RoutingInfo == treeItemKind)
            {
                if (bRunWriteSafetyFile)
                {
                    ret = true;
                }
            }

            return ret;
        }

        protected bool CheckCpuSupportRunWriteSafety()
        {
            // The list length is checked before WorkDeviceNo99[5] is read, so a short device list
            // gives false instead of an index error. Bit 0x0002 of that element decides support.
            bool ret = false;

            // CPUNSӴ½² RUN іЭхЯБvЙ╣XҩХМЩ0x0203HЛОө»B
            if (6 <= WorkDeviceNo99.Count && 0 != (WorkDeviceNo99[5] & 0x0002))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// True when a safety RUN batch write must also write symbolic information. This needs a
        /// list, the three-part program allocation on the PLC, and the safety function flags. After
        /// that, a checked item triggers it: a Parameter item always, and a unit parameter or
        /// multi-CPU item only under the conditions below.
        /// </summary>
        bool CheckRunWriteBatchSafetyNeedSymbolicInfo(
            ref Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList, bool bRunWriteAllFile)
        {
            bool bSymbolicInfoNeedWrite = false;

            if (stPcReadWriteItemDataList.ItemDataList != null)
            {
                bool bProgramAllocation3Part = IsProgramAllocation3PartOnPLC();
                // Safety support needs bit 0x0020 set and bit 0x0040 clear in WorkDeviceNo99[6].
                // For example, 0x0020 passes and 0x0060 does not.
                bool bSupportSafetyFunc = ((WorkDeviceNo99[6] & 0x0020) != 0) && ((WorkDeviceNo99[6] & 0x0040) == 0);

                if (bProgramAllocation3Part)
                {
                    if (bSupportSafetyFunc)
                    {
                        // Mode 0 counts as the symbolic function being on; a mismatch with what
                        // the PLC holds forces symbolic information to be written.
                        bool bSymbolicFuncON = m_SymbolicInfoWriteMode == 0;
                        bool bSymbolicExist = IsExistSymbolicInfoOnPLC();

                        foreach (Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData data in stPcReadWriteItemDataList.ItemDataList)
                        {
                            // A checked Parameter item is enough on its own; the loop stops at the
                            // first item that triggers.
                            if (data.Cheked && (int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.Parameter == data.Kind)
                            {
                                bSymbolicInfoNeedWrite = true;
                                break;
                            }
                            else
                            if (data.Cheked)
                            {
                                if ((int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.UnitParameter == data.Kind
                                    || (int)Mileria.GXW3.Controller.Online.Managed.PLCDataOperationSubFunc.TreeItemKind.MultiCpuSetting == data.Kind)
                                {
                                    // For example, with mode 0 (on) and no symbolic information on
                                    // the PLC, true != false, so it must be written even when not
                                    // all files are written.
                                    if (bRunWriteAllFile || bSymbolicFuncON != bSymbolicExist)
                                    {
                                        bSymbolicInfoNeedWrite = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Stays false when the list is null, the allocation is not three-part, or the safety
            // flags do not allow it.
            return bSymbolicInfoNeedWrite;
        }

        /// <summary>
        /// Blocks the operation when a unit whose code is in checkUnitCodeList is managed by this
        /// CPU, or when the slot assignment cannot be read. A refusal shows a message chosen by CPU
        /// kind and sets error code 50. When IsIncludeLinkDirectDeviceSetting is true, nothing is
        /// checked and true is returned.
        /// </summary>
        protected bool CheckLinkDirectDeviceSetting()
        {
            bool bAllowOperation = true;
            uint ret = 0;

            // Unit codes that block the operation when found under the own CPU; matched exactly by
            // value.
            List<uint> checkUnitCodeList = new List<uint>(){
                0x6880,
                0x6881,
                0x6940,
                0x6941,
                0x6942,
                0x6943,
                0x6944,
                0x6945,
                0x6946,
                0x6948,
                0x6949,
                0x694a,
                0xc641,
                0xc643,
                0x6883,
            };

            // ПЕygeВСRµТV[P{NCесжо­[гефp_
            if(!IsIncludeLinkDirectDeviceSetting())
            {
                // MULTICPU p_
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo pParameterInfo;
                // Runs only when no link direct device setting is included. The provider is
                // disposed when the using block ends, including the goto out of it.
                using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement Proj = entityProvider.FindRoot("Project");
                    Mileria.GXW3.Entity.Managed.Framework.IElement ele = Proj.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterSystemFolder);

                    // Without a system parameter folder the slot assignment cannot be checked, so
                    // the operation is refused.
                    if (ele == null)
                    {
                        bAllowOperation = false;
                        goto End;
                    }

                    pParameterInfo = ele.FindChild("ParameterIoAssignment") as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                }


                // pParameterInfo is null when the ParameterIoAssignment child is missing or is not
                // an IParameterInfo, and the as cast then also gives null, so that case is refused
                // too.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMultiCpuInfo pParameterIoMultiCpu = pParameterInfo as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMultiCpuInfo;
                if (pParameterIoMultiCpu == null)
                {
                    bAllowOperation = false;
                }
                else
                {
                    Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam getParam;
                    // Any failure code, or a null result, refuses the operation.
                    ret = pParameterIoMultiCpu.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.IO_SlotInfoList, out getParam);
                    if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != ret || null == getParam)
                    {
                        bAllowOperation = false;
                    }
                    else
                    {
                        // The finally block frees getParam on every exit path, including each goto
                        // End inside the try.
                        try
                        {
                            Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_SlotInfoList pResultSlotInfoList
                                = getParam as Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_SlotInfoList;
                            if (null == pResultSlotInfoList)
                            {
                                bAllowOperation = false;
                                goto End;
                            }

                            uint uiSize = 0;
                            pResultSlotInfoList.GetSlotInfoListSize(ref uiSize);

                            // ЯXNbNhvр\Ве¬pј}у
                            // ЯойХvriйCйфЯФCйуЙhv\Міи{
                            // ЯйfрХмѕЩьtЯѕмрДХgїncИB
                            uint uiOwnCpu = 0;
                            // Slots are scanned in list order. A CPU slot marked bOwnCpu records
                            // its dwCpuNo, and later non-CPU slots whose dwMasterCpu + 1 equals
                            // that number are tested against the code list. Slots listed before
                            // the own CPU slot are compared with 0. For example, with own CPU
                            // number 2, a unit with dwMasterCpu 1 is tested.
                            for (uint i = 0; i < uiSize; i++)
                            {
                                Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO entitySlotInfo = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO();
                                ret = pResultSlotInfoList.GetSlotInfoAt(ref entitySlotInfo, i);

                                if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != ret)
                                {
                                    // A slot that cannot be read refuses the whole operation, not
                                    // just that slot.
                                    bAllowOperation = false;
                                    goto End;
                                }

                                // CPUр\Қ°ЛТwеfГйxgГЭVқХM
                                if ((uint)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SlotTypeKindMulti.CPU == entitySlotInfo.dwUnitKind)
                                {
                                    if (entitySlotInfo.bOwnCpu)
                                    {
                                        uiOwnCpu = entitySlotInfo.dwCpuNo;
                                    }
                                }
                                else
                                // ИЭ­геТhvр\Вр·йзёфХМq
                                if (uiOwnCpu == entitySlotInfo.dwMasterCpu + 1)
                                {
                                    // НEСDтяCйфЯФ
                                    if (checkUnitCodeList.Contains(entitySlotInfo.dwUnitCode))
                                    {
                                        //фVтяЯйфИБРІ╣йrм]Я΅
                                        bAllowOperation = false;
                                        // The first matching unit code ends the scan.
                                        goto End;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            getParam.DestroyObject();
                        }
                    }
                }
            }

// Every refusal path reaches here with bAllowOperation false; the message shown depends on whether
// the CPU is iQLbEntityDriver.
End:
            if (!bAllowOperation)
            {
                Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider pIHwInfoPrv;
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out pIHwInfoPrv);
                int CpuKind = pIHwInfoPrv.GetSupportInfo(1ul, 26300ul);

                if ((int)Mileria.GXW3.HardwareInfo.Managed.CPUKinds.iQLbEntityDriver == CpuKind)
                {
                    //фVтяЯйжtgKvрғІйWьйlвжйҐ±
                    PLCDataOperationMessage.Instance.ShowMessage((GXW3StringID)3000354, (System.Windows.Forms.IWin32Window)null);
                }
                else
                {
                    //фVтяЯйжtgKvїцїнgБдбкйгҐm
                    PLCDataOperationMessage.Instance.ShowMessage((GXW3StringID)3000313, (System.Windows.Forms.IWin32Window)null);
                }

                SetErrorCodeOpenIF(50u);
            }
            return bAllowOperation;
        }

        #endregion ЯХМvЯXЪ¦uЧvЯкЯФЯАЦЖЭOЯЁ

        #region БxCWЯфTить,ЯњБxCWrмёЯЕЯйЪ«жнКzKX

        // БxCWЯфTить,ЯњБxCWrмёЯЙЯЪЕИ¦ЩМНMЯфТДЯЙЯЪЕИ¦ИЬ
        public void GetFileDataCRCSourceInfo( ushort usFileType, ushort usDriveType, string szFileName, ulong ulElementID, out ulong ulCrc64, out ushort usESFileType )
        {
            // Resolves the write controller on each call. When none is registered, both out values
            // stay 0 and nothing else signals the failure.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController ctrl = null;
            provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController>(out ctrl);

            // Out parameters must be set on every path; the zeros are the result when no
            // controller is found.
            ulCrc64 = 0;
            usESFileType = 0;
            if (ctrl != null)
            {
                ctrl.GetFileDataCRCSourceInfo( usFileType,usDriveType,szFileName,ulElementID, out ulCrc64 ,out usESFileType );
            }
        }



        // ПЕошрЯfV[PьійfЯыЯЕуnХЖЯKьййЯЕ
        public uint GetAdditionalInfoCRCListExtended( out Mileria.GXW3.Platform.Managed.ST_ADDITIONALINFOCRC_EXTENDED[] stCRCList, out int iCount )
        {
            // Opens a communication channel at a free ID, asks it for the extended additional-info
            // CRC list of the project token pwc_MELPRJ, and then releases the channel. Returns the
            // channel's result code, or the StreamError code when the channel or its server cannot
            // be got.
            bool bRetry = true;
            Mileria.GXW3.Platform.Managed.IDNaviServerLiteProxy		pParentDNaviServer = null;
            Mileria.GXW3.Platform.Managed.IDNaviLiteProxy				pDNavi = null;
            int														iOffsetChID = 0;
            // The channel is identified by the pair (iXID, iYID + iOffsetChID); the same pair must
            // be used for create and delete.
            int														iXID = 50;
            int														iYID = 50;
            uint													uiRet = 0;
            string													pwc_MELPRJ = "$MELPRJ$";

            // The array is preallocated with 760 entries and passed by ref, and iCount receives
            // the count set by the callee.
            int														iInitcount = 760;
            iCount = 0;

            // CAR3fГHCЛИЬ
            stCRCList = new Mileria.GXW3.Platform.Managed.ST_ADDITIONALINFOCRC_EXTENDED[iInitcount];
            for (int i = 0; i < iInitcount; i++) {
                stCRCList[i].usFileType = 0;
                stCRCList[i].szFileName = null;
                stCRCList[i].ullProgramCRC = 0;
                stCRCList[i].ullSequenceCRC = 0;
            }


            // The platform proxy is disposed when this block ends, including on the early return.
            using(Mileria.GXW3.Platform.Managed.PlatformProviderProxy platproxy = new Mileria.GXW3.Platform.Managed.PlatformProviderProxy())
            {
                Mileria.GXW3.Platform.Managed.ICommunicationServiceProxy pCommManager = platproxy.GetCommunicationService();
                pParentDNaviServer = pCommManager.GetDNaviServer();

                // Probes IDs until one is free. For example, when (50, 50) and (50, 51) exist, the
                // offset ends at 2 and the channel is created at (50, 52).
                while(bRetry)
                {
                    bRetry = pCommManager.IsExistDNavi(iXID, iYID + iOffsetChID);
                    if (bRetry == true) iOffsetChID++;
                }
                pDNavi = pCommManager.CreateDNavi(iXID, iYID + iOffsetChID);
                // Either missing object ends the call with the StreamError code cast to uint.
                if(pDNavi == null || pParentDNaviServer == null)
                {
                    uiRet = (uint)Mileria.GXW3.Platform.Managed.DNaviError.StreamError;
                    return uiRet;
                }

                Mileria.GXW3.Platform.Managed.IDNavi_PcCommOperationLiteProxy pPcCommOperation = pDNavi.GetDNavi_PcCommOperationProxy();

                uiRet = (uint)pPcCommOperation.GetAdditionalInfoCRCListExtended(pwc_MELPRJ, ref stCRCList, ref iCount);

                // The operation proxy is released first, and then the channel is deleted at the
                // same ID pair used to create it.
                pPcCommOperation.ReleasePCCommOperation();
                pCommManager.DeleteDNavi(iXID, iYID + iOffsetChID);
            }
            return uiRet;


        }

        #endregion БxCWЯфTить,ЯњБxCWrмёЯЕЯйЪ«жнКzKX

        // o^юСР.БИ/БИЛЗ╝ЯЕЯхУfPCАЎAПЕЯЙЯgфБфОр█ХМЩbZ`ТЁ
        /// <summary>
        /// бCpfUIp)БИvhБИЛЗ╝ЯЕЯхУfPCАЎ
        /// </summary>
        protected void GetUnitIdentifierOfRemotePassWord(ref List<uint> uiUnitIdentifierList)
        {
            // Reads unit IDs from the first RemotePasswordInfo element in the project and adds
            // each new one to the list passed by ref.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo pParameterRemotePassword
                = new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project").FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.RemotePasswordInfo)
                    as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
            // Reads 8 entries, each 15 parameter IDs apart. Index 0 reads 0x36c9, index 1 reads
            // 0x36d8, and index 7 reads 0x3732.
            uint uiItemID = 0x36c9;
            int iCount = 8; //¬GAzACg

            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwProvider;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwProvider);
            int CpuKind = hwProvider.GetSupportInfo(1ul, 26300ul);

            // йCHIDр
            uint uiOneID = uiItemID;
            for(int index = 0; index < iCount; index ++, uiOneID += 15)
            {
                uint uiUnitId = 0;
                // One parameter object serves both reads in an iteration, so the flag read below
                // overwrites the unit ID read.
                Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger getParam = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger();

                uint ret = pParameterRemotePassword.GetParameterData(uiOneID, getParam);
                if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != ret)
                {
                    // The first failed read ends the whole loop; IDs added before it stay in the
                    // list.
                    break;
                }
                ret = getParam.GetUInteger(ref uiUnitId);

                // On FXv an entry is kept when its flag, 12 IDs below, is nonzero, even if the
                // unit ID is 0; for example, index 0 reads its flag at 0x36bd. On other CPUs an
                // entry with unit ID 0 is skipped.
                if ((int)Mileria.GXW3.HardwareInfo.Managed.CPUKinds.FXv == CpuKind)
                {
                    // Й01rbNрцВАсrбюЪЯБсrьо^юфБфОоЯgЯЬВ
                    ret = pParameterRemotePassword.GetParameterData(uiOneID - 12, getParam);
                    if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != ret)
                    {
                        break;
                    }

                    uint uiFlage = 0;
                    ret = getParam.GetUInteger(ref uiFlage);

                    // ugњ¬оТжqrUItXxH\`[NvгоОa«є
                    if (uiFlage == 0) continue;
                }
                else
                {
                    // uiUnitId БiОbZ[WFCBQrьo^fWF0ТВйїбoС╠Й
                    if (uiUnitId == 0)
                        continue;
                }

                // uiUnitId ЯgNXg╔eeсnWF0ТВйїbhAgNXg╔фБДЯХҐядЛХЭ
                if (!uiUnitIdentifierList.Contains(uiUnitId))
                {
                    // IDs already in the list, from this call or an earlier one, are not added
                    // again; the list is never cleared here.
                    uiUnitIdentifierList.Add(uiUnitId);
                }
            }
        }

        // MELSEC iQ-R TSNCVNmЯВйїу@Ўth1Th2
        private bool IsIncludeTSNSynchro()
        {
            // True only when, in the system parameter folder, the synchronization setting is
            // enabled and some slot whose synchronization bit is clear holds a unit that IsTSNUnit
            // recognizes. Any missing element or failed read returns false at once, without trying
            // other folders.
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement Proj = provider.FindRoot("Project");

                Mileria.GXW3.Entity.Managed.Framework.IElement[] elems = Proj.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterFolder);
                if (null != elems)
                {
                    Mileria.GXW3.HardwareInfo.Managed.ParameterData.IParameterData ProviderParam;
                    new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.ParameterData.IParameterData>(out ProviderParam);

                    // KєKchdOpдЬкн
                    foreach (Mileria.GXW3.Entity.Managed.Framework.IElement subItem in elems)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder pIFolder = subItem as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder;
                        // Only the system parameter folder is examined; other parameter folders
                        // are passed over.
                        if (pIFolder != null && Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterSystemFolder == subItem.Type)
                        {
                            Mileria.GXW3.Entity.Managed.Framework.IElement pIParameterClockSetting = pIFolder.FindChild("SynchroSettings");
                            if (pIParameterClockSetting == null)
                            {
                                return false;
                            }
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo pParameterParameterClockSetting = pIParameterClockSetting as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                            if (pParameterParameterClockSetting == null)
                            {
                                return false;
                            }

                            Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool getParamBool = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                            // The validity flag must read as true; otherwise no slot is examined.
                            uint ret = pParameterParameterClockSetting.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.Synchro_Unit_Setting_Validity, getParamBool);
                            if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != ret)
                            {
                                return false;
                            }
                            Boolean bFlag = false;
                            if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != getParamBool.GetCondition(ref bFlag))
                            {
                                getParamBool.DestroyObject();
                                return false;
                            }
                            getParamBool.DestroyObject();
                            if (!bFlag)
                            {
                                return false;
                            }
                            // CNkщжtО
                            List<uint> uiNIDList = new List<uint>();
                            // Four 16-bit masks cover slots 0 to 63, and the Slot64 value below
                            // adds slot 64, so bIncludeTSN ends with 65 entries indexed by slot
                            // number.
                            uiNIDList.Add(Mileria.GXW3.Utility.Managed.Parameter.NID.Synchro_Slot0to15);
                            uiNIDList.Add(Mileria.GXW3.Utility.Managed.Parameter.NID.Synchro_Slot16to31);
                            uiNIDList.Add(Mileria.GXW3.Utility.Managed.Parameter.NID.Synchro_Slot32to47);
                            uiNIDList.Add(Mileria.GXW3.Utility.Managed.Parameter.NID.Synchro_Slot48to63);
                            List<bool> bIncludeTSN = new List<bool>();
                            foreach(uint uiNID in uiNIDList)
                            {
                                Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger getParamUinteger = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger();
                                ret = pParameterParameterClockSetting.GetParameterData(uiNID, getParamUinteger);
                                if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != ret)
                                {
                                    return false;
                                }
                                uint uiValue = 0;
                                if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != getParamUinteger.GetUInteger(ref uiValue))
                                {
                                    getParamUinteger.DestroyObject();
                                    return false;
                                }
                                getParamUinteger.DestroyObject();
                                uint uiResult = 1;
                                // Bit n of each mask maps to the nth slot of its range, and a
                                // clear bit marks the slot true. For example, 0x0005 for slots 0
                                // to 15 gives slot 0 false, slot 1 true and slot 2 false.
                                for (uint slotno = 0; slotno < 16; slotno++)
                                {
                                    if ((uiValue & uiResult) == 0)
                                    {
                                        bIncludeTSN.Add(true);
                                    }
                                    else
                                    {
                                        bIncludeTSN.Add(false);
                                    }
                                    uiResult <<= 1;
                                }
                            }
                            // CNk64
                            {
                                Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger getParamUinteger = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger();
                                ret = pParameterParameterClockSetting.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.Synchro_Slot64, getParamUinteger);
                                if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != ret)
                                {
                                    return false;
                                }
                                uint uiValue = 0;
                                if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != getParamUinteger.GetUInteger(ref uiValue))
                                {
                                    getParamUinteger.DestroyObject();
                                    return false;
                                }
                                getParamUinteger.DestroyObject();
                                uint uiResult = 1;
                                // Only bit 0 of the Slot64 value is used.
                                if ((uiValue & uiResult) == 0)
                                {
                                    bIncludeTSN.Add(true);
                                }
                                else
                                {
                                    bIncludeTSN.Add(false);
                                }
                            }
                            // TSNU bСOKv
                            Mileria.GXW3.Entity.Managed.Framework.IElement pIParameterIoAssignment = pIFolder.FindChild("ParameterIoAssignment");
                            if (pIParameterIoAssignment == null)
                            {
                                return false;
                            }
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo pParameterParameterIoAssignment = pIParameterIoAssignment as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                            if (pParameterParameterIoAssignment == null)
                            {
                                return false;
                            }
                            Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_SlotInfoList getParamSlotInfoList = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_SlotInfoList();
                            ret = pParameterParameterIoAssignment.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.NID_IO_SlotInfoList, getParamSlotInfoList);
                            if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != ret)
                            {
                                return false;
                            }
                            Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO pSlotInfo = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO();
                            // їХorм
                            uint uiSlotInfoListSize = 0;
                            getParamSlotInfoList.GetSlotInfoListSize(ref uiSlotInfoListSize);
                            for (uint index = 0; index < uiSlotInfoListSize; index++)
                            {
                                // Т[cЦјf
                                getParamSlotInfoList.GetSlotInfoAt(ref pSlotInfo, index);
                                // The slot number indexes bIncludeTSN directly, so only slots
                                // marked true are passed on to the TSN unit test.
                                if (bIncludeTSN[(int)pSlotInfo.dwSlotNo] && ProviderParam.IsTSNUnit(pSlotInfo.szUnitName))
                                {
                                    // The slot list object is freed on both exits, the early true
                                    // and the normal end.
                                    getParamSlotInfoList.DestroyObject();
                                    return true;
                                }
                            }
                            getParamSlotInfoList.DestroyObject();
                        }
                    }
                }
            }
            return false;
        }

        // ОгУlTreeItemUThreeItemвючВVАёfEЯой
        internal bool GetFileTreeItemRecordingSetting(List<FileTreeItemData> list, TreeItemKind Kind)
        {
            // Adds one tree item for each recording setting element named "1" to "4". Items go in
            // that numeric order, whatever order the entity tree returns them in. Returns false
            // only when no element list is returned.
            Mileria.GXW3.Entity.Managed.Framework.IElement Proj = (new Mileria.GXW3.Entity.Managed.EntityProvider()).FindRoot("Project");
            Mileria.GXW3.Entity.Managed.Framework.IElement[] elems = Proj.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.RecordingSettingInfo);
            if (elems == null) { return false; }

            //«Ш«Ц«Ч«є«X«и«ч«№┐
            Mileria.GXW3.Entity.Managed.Framework.IElement[] RecordingSettingInfo = new Mileria.GXW3.Entity.Managed.Framework.IElement[]{
                null,null,null,null,
            };

            // Each element is slotted by its name; other names are ignored, and when two elements
            // share a name, the later one wins.
            for (int i = 0; i < elems.Count(); i++)
            {
                if ("1" == elems[i].Name) { RecordingSettingInfo[0] = elems[i]; }
                if ("2" == elems[i].Name) { RecordingSettingInfo[1] = elems[i]; }
                if ("3" == elems[i].Name) { RecordingSettingInfo[2] = elems[i]; }
                if ("4" == elems[i].Name) { RecordingSettingInfo[3] = elems[i]; }
            }

            for (int i = 0; i < RecordingSettingInfo.Count(); i++)
            {
                if (null != RecordingSettingInfo[i])
                {
                    // The display name is string 2000655 followed by the element name, such as
                    // that string plus "3".
                    string name = GetString(GXW3StringID._2000655) + RecordingSettingInfo[i].Name;
                    // Each item takes the element Id, the Safety password kind and the element's
                    // modified date in local time.
                    list.Add(new FileTreeItemData(false, Kind, name, RecordingSettingInfo[i].Id, 0, (uint)SelectedPasswordKind.Safety, "", 0,
                        RecordingSettingInfo[i].ModifiedDate.ToLocalTime(), true, false));
                }
            }
            return true;
        }
    }
}
