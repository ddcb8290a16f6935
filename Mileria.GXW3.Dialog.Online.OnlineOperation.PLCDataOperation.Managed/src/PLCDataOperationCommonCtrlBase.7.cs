/*
 * Answers yes-or-no questions about the loaded project's parameter tree: whether given CPU,
 * system-folder or network-unit settings are present or switched on, plus a bitmask lookup on two
 * work-device tables. Some checks fetch elements themselves from an EntityProvider, either from
 * the "Project" root or through FindElements, while others scan an element array the caller
 * supplies. Parameter values are read by passing an NID and a typed CGCParam_IntermediateParam
 * holder to GetParameterData, then copying the value out of the holder with a getter; any result
 * other than ParamErr.Success becomes false. The slot check relies on
 * GetUnitCategoryIDFromUnitName and the profile list stProfileUnitInfoArray, and the bitmask
 * lookup reads the WorkDeviceNo99 tables held by the class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        /// <summary>
        /// 現在値変更(周期データ受信待機)ヲ含む構成か
        /// </summary>
        /// <returns>TRUE:含む FALSE:含まない</returns>
        private bool IsIncludeCyclicData_ReceiptionWaitting()
        {
            //-----------------------------
            // CPU_PCの取得
            //-----------------------------
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootChilds;
            // The root lookup is done inside the using block so the provider is disposed once the
            // element array has been taken; the array is used after disposal.
            using (Mileria.GXW3.Entity.Managed.EntityProvider entProv = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // A root named "Project" is expected to exist, since FindDescendants is called
                // straight on the result.
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = entProv.FindRoot("Project");
                // FindDescendants gathers every ParameterFolder element under the root; the loop
                // below narrows them to the CPU folder by name.
                rootChilds = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterFolder);
            }
            // A null result means there is no folder list at all; an empty array instead skips the
            // loop and still ends at the final false.
            if (rootChilds == null)
            {
                return false;
            }

            // FW / SW と進んでいく
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement rootChild in rootChilds)
            {
                // The as-cast yields null for elements that do not implement IParameterFolder, and
                // the null test in the next condition skips them.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder paramFolder =
                    rootChild as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder;
                // The CPU folder is found by its Name, while the system-folder checks further down
                // compare the folder Type instead.
                if ((paramFolder != null) && ("ParameterCpuFolder" == paramFolder.Name))
                {
                    // Every ParameterInfo descendant of the CPU folder is collected, and the
                    // wanted entry is then picked out by Name.
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] childs = paramFolder.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    // A null descendant list in any CPU parameter folder ends the whole check with
                    // false, even if a later folder could match.
                    if (childs == null)
                    {
                        return false;
                    }

                    foreach (Mileria.GXW3.Entity.Managed.Framework.IElement child in childs)
                    {
                        // Elements that are not IParameterInfo become null here and fail the
                        // condition below.
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo =
                            child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                        // Unlike the other CPU-folder checks, a PcRedundantSettings entry whose
                        // flag is false does not end the search, so later entries in the same or
                        // other CPU folders can still return true.
                        if ((paramInfo != null) && ("PcRedundantSettings" == paramInfo.Name))
                        {
                            // 現在値変更(周期データ受信待機)有
                            Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool mbParamIntBool =
                                new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                            // GetParameterData fills mbParamIntBool with the value stored under
                            // NPCRed_OpeMode_CyclicData_ReceiptionWaitting; the return code
                            // reports whether the read worked.
                            uint uiRet = paramInfo.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.NPCRed_OpeMode_CyclicData_ReceiptionWaitting, mbParamIntBool);
                            // A failed read ends the whole search with false, even if a later
                            // PcRedundantSettings entry could hold true.
                            if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                            {
                                return false;
                            }
                            // The local starts at false because a ref argument must be assigned
                            // before the call; its value only counts once GetCondition reports
                            // Success.
                            bool bReceiptionWaitting = false;
                            if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != mbParamIntBool.GetCondition(ref bReceiptionWaitting))
                            {
                                return false;
                            }
                            // The first entry whose flag reads true ends the search; false flags
                            // fall through to the next entry.
                            if (bReceiptionWaitting)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // Reached when no CPU folder exists, none holds a PcRedundantSettings entry, or every
            // such entry reads false.
            return false;
        }

        /// <summary>
        /// マルチCPU設定有を含む構成か
        /// </summary>
        /// <param name="ElementList">ElementList</param>
        /// <returns>TRUE:含む FALSE:含まない</returns>
        private bool IsIncludeInMultiCpuSettings(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList)
        {
            // ElementList must not be null, because the foreach below walks it with no guard; an
            // empty list gives false.
            Mileria.GXW3.Entity.Managed.Framework.IElement[] paramElementSystem = ElementList;

            // FW / SW と進んでいく
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement parameterFolder in paramElementSystem)
            {
                // Folders are matched here by Type ParameterSystemFolder, not by name.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder paramFolder =
                    parameterFolder as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder;
                // Only the first system parameter folder is examined, because every path inside
                // this branch returns.
                if ((paramFolder != null) && (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterSystemFolder == paramFolder.Type))
                {
                    // The multi-CPU entry is looked up by the name "MultiCpuSettings" in the
                    // system folder; a missing entry means false.
                    Mileria.GXW3.Entity.Managed.Framework.IElement paramInfoMultiCpu = paramFolder.FindChild("MultiCpuSettings");
                    if (paramInfoMultiCpu == null)
                    {
                        return false;
                    }
                    // An element found under that name that is not an IParameterInfo also counts
                    // as not configured.
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo =
                        paramInfoMultiCpu as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                    if (paramInfo == null)
                    {
                        return false;
                    }

                    // CPU間通信-有効/無効
                    Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool mbParamIntBool =
                        new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                    // Reads the MCpu_CpuPeriodicComUse_Validity flag into the bool holder; a
                    // failing return code gives false.
                    uint uiRet = paramInfo.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.MCpu_CpuPeriodicComUse_Validity, mbParamIntBool);
                    if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                    {
                        return false;
                    }
                    bool bCpuPeriodicComUse_Validity = false;
                    // GetCondition copies the holder's value into the local through ref; its own
                    // failure also gives false.
                    if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != mbParamIntBool.GetCondition(ref bCpuPeriodicComUse_Validity))
                    {
                        return false;
                    }
                    if (bCpuPeriodicComUse_Validity)
                    {
                        return true;
                    }
                    // Only the validity flag of the first system folder decides the answer;
                    // further folders are not searched.
                    return false;

                }
            }
            // Reached only when the list holds no system parameter folder at all.
            return false;
        }

        /// <summary>
        /// Returns true only when a system folder has unit synchronisation switched on and some
        /// slot whose bit in the slot 0 to 15 word is clear holds a unit whose profile category ID
        /// is 8704. The reads go in order: the SynchroSettings entry for the validity flag and slot
        /// word, then the ParameterIoAssignment entry for the slot list, and each slot's unit name
        /// goes through GetUnitCategoryIDFromUnitName. Any missing entry or failed read returns
        /// false at once; a system folder with no matching slot lets the loop go on to the next
        /// folder.
        /// </summary>
        private bool IsIncludeSynchroSettingRnSFCPU(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList)
        {
            // As in IsIncludeInMultiCpuSettings, the caller's list is walked without a null guard
            // and only system parameter folders are examined.
            Mileria.GXW3.Entity.Managed.Framework.IElement[] paramElementSystem = ElementList;

            // FW / SW と進んでいく
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement parameterFolder in paramElementSystem)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder paramFolder =
                    parameterFolder as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder;
                if ((paramFolder != null) && (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterSystemFolder == paramFolder.Type))
                {
                    // The synchronisation entry is found by the name "SynchroSettings"; without it
                    // the check is false.
                    Mileria.GXW3.Entity.Managed.Framework.IElement paramInfoSynchro = paramFolder.FindChild("SynchroSettings");
                    if (paramInfoSynchro == null)
                    {
                        return false;
                    }
                    // An element under that name that is not IParameterInfo also returns false.
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo =
                        paramInfoSynchro as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                    if (paramInfo == null)
                    {
                        return false;
                    }
                    // CPUユニット同期設定有無
                    Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool mbParamIntBool =
                        new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                    // Reads Synchro_Unit_Setting_Validity into the bool holder; this flag gates
                    // every later read in the method.
                    uint uiRet = paramInfo.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.Synchro_Unit_Setting_Validity, mbParamIntBool);
                    if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                    {
                        return false;
                    }
                    bool bSynchro_Unit_Setting_Validity = false;
                    // GetCondition copies the flag out through ref; a failure here gives false.
                    if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != mbParamIntBool.GetCondition(ref bSynchro_Unit_Setting_Validity))
                    {
                        return false;
                    }
                    // The bool holder is released only on the path that reaches this line; the
                    // earlier early returns leave it undestroyed.
                    mbParamIntBool.DestroyObject();
                    // The slot and I/O assignment data are read only when unit synchronisation is
                    // enabled; without it the answer is false without touching them.
                    if (!bSynchro_Unit_Setting_Validity)
                    {
                        return false;
                    }

                    // スロット0～15同期/非同期(条件設定)
                    Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger mbParamIntUInt =
                        new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger();
                    // The slot word is read from the same SynchroSettings entry as the flag, now
                    // into a UInteger holder, and uiRet is reused for this result.
                    uiRet = paramInfo.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.Synchro_Slot0to15, mbParamIntUInt);
                    if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                    {
                        return false;
                    }
                    uint dwSlot0to15Setting = 0;
                    // GetUInteger copies the 16-slot word into dwSlot0to15Setting; a failure gives
                    // false.
                    if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != mbParamIntUInt.GetUInteger(ref dwSlot0to15Setting))
                    {
                        return false;
                    }
                    // The holder is released once its value sits in dwSlot0to15Setting, which the
                    // bit loop below reads.
                    mbParamIntUInt.DestroyObject();

                    //入出力割り当て情報
                    Mileria.GXW3.Entity.Managed.Framework.IElement paramInfoIo_Assignment = paramFolder.FindChild("ParameterIoAssignment");
                    // The slot list comes from a second entry of the same system folder,
                    // "ParameterIoAssignment"; its absence gives false even though synchronisation
                    // is on.
                    if (paramInfoIo_Assignment == null)
                    {
                        return false;
                    }
                    // As with the other entries, a non-IParameterInfo element under that name
                    // gives false.
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo_Assignment =
                        paramInfoIo_Assignment as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                    if (paramInfo_Assignment == null)
                    {
                        return false;
                    }

                    // スロット情報リスト
                    Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_SlotInfoList mbParamIntSlotInfoList =
                        new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_SlotInfoList();
                    // NID_IO_SlotInfoList fills the slot-list holder, which later supplies each
                    // slot's number, unit name and own-CPU flag.
                    uiRet = paramInfo_Assignment.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.NID_IO_SlotInfoList, mbParamIntSlotInfoList);
                    if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                    {
                        return false;
                    }
                    // One ST_PARAM_SLOTINFO value is reused for every slot; GetSlotInfoAt
                    // overwrites it on each pass.
                    Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO ST_PARAM_SLOTINFO_DATA =
                        new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO();
                    // bSlotNoArray ends up with exactly 16 entries, indexed by slot number 0 to
                    // 15.
                    List<bool> bSlotNoArray = new List<bool>();

                    // Bit n of dwSlot0to15Setting belongs to slot n; a set bit stores false and a
                    // clear bit stores true, so true in bSlotNoArray marks a slot whose bit is
                    // clear. For example 0x0005 gives false for slots 0 and 2 and true for the
                    // other fourteen.
                    uint conversion = 1;
                    for (uint i = 0; i < 16; i++)
                    {
                        if ((dwSlot0to15Setting & conversion) != 0)
                        {
                            bSlotNoArray.Add(false);
                        }
                        else
                        {
                            bSlotNoArray.Add(true);
                        }
                        // conversion starts at 1 and doubles each pass, so it is the mask 0x0001
                        // for slot 0, 0x0002 for slot 1 and so on up to 0x8000 for slot 15.
                        conversion = conversion << 1;
                    }

                    // dwSlotSize starts at 0, so if GetSlotInfoListSize leaves it unchanged the
                    // slot loop does not run and this folder yields no match.
                    uint dwSlotSize = 0;
                    mbParamIntSlotInfoList.GetSlotInfoListSize(ref dwSlotSize);
                    for (uint i = 0; i < dwSlotSize; ++i)
                    {
                        // Slot entries are read by index i from 0 up to dwSlotSize minus one.
                        mbParamIntSlotInfoList.GetSlotInfoAt(ref ST_PARAM_SLOTINFO_DATA, i);

                        // A slot number outside 0 to 15 makes the whole check return false instead
                        // of skipping that slot, because bSlotNoArray has exactly 16 entries and
                        // indexing past it would throw.
                        if (ST_PARAM_SLOTINFO_DATA.dwSlotNo >= bSlotNoArray.Count)
                        {
                            mbParamIntSlotInfoList.DestroyObject();
                            return false;
                        }

                        // Working copy of the unit name, which only the own-CPU case trims before
                        // the lookup.
                        string szUnitName = ST_PARAM_SLOTINFO_DATA.szUnitName;
                        // For an own-CPU entry named "ABC(0-0)", IndexOf gives 3 and Substring(0,
                        // 3) leaves "ABC" for the lookup; entries of other CPUs keep their name
                        // unchanged.
                        if (ST_PARAM_SLOTINFO_DATA.bOwnCpu)
                        {
                            //自CPU[XXXXXXX(0-0)]の場合
                            int index = szUnitName.IndexOf("(");
                            // For the own CPU the unit name carries a "(x-x)" suffix that is cut
                            // off before the profile lookup. If the name has no "(", IndexOf gives
                            // -1 and Substring throws.
                            szUnitName = szUnitName.Substring(0, index);
                        }

                        uint dwUnitCategoryID = 0;
                        // A unit whose name matches no profile type, or whose category ID text is
                        // not a number, is skipped rather than ending the check.
                        if (!GetUnitCategoryIDFromUnitName(szUnitName, ref dwUnitCategoryID))
                        {
                            continue;
                        }

                        //スロットが非同期設定でCPU(SFC)
                        if (bSlotNoArray[(int)ST_PARAM_SLOTINFO_DATA.dwSlotNo] && (8704 == dwUnitCategoryID))
                        {
                            // A match needs both the slot's bit in dwSlot0to15Setting clear (true
                            // in bSlotNoArray) and category ID 8704. With the word 0x0001 and a
                            // category-8704 unit in slot 0, that slot reads false and is passed
                            // over; the same unit in slot 1 returns true. The slot-list holder is
                            // released before returning.
                            mbParamIntSlotInfoList.DestroyObject();
                            return true;
                        }
                    }
                    // After the last slot without a match the holder is released and the outer
                    // loop moves on to any further system folder.
                    mbParamIntSlotInfoList.DestroyObject();
                }
            }
            // Reached when no system folder yields a match.
            return false;
        }

        /// <summary>
        /// CPU-StoporContのI46~I4C時動作をCPUのみ回避に変更したCPUのパラメータが設定された構成か
        /// </summary>
        /// <returns>TRUE:変更あり FALSE:無し</returns>
        private bool IsIncludeErrorRunModeInterruptCPUInfo(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList)
        {
            // The caller's list is walked without a null guard; only folders named
            // "ParameterCpuFolder" are opened.
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootChilds = ElementList;

            // FW / SW と進んでいく
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement rootChild in rootChilds)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder paramFolder =
                    rootChild as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder;
                if ((paramFolder != null) && ("ParameterCpuFolder" == paramFolder.Name))
                {
                    // All ParameterInfo descendants of the CPU folder are searched for the
                    // PcRasSettings entry; a null list gives false.
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] childs = paramFolder.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    if (childs == null)
                    {
                        return false;
                    }

                    foreach (Mileria.GXW3.Entity.Managed.Framework.IElement child in childs)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo =
                            child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                        // Only the first PcRasSettings entry is read, and its flag alone decides
                        // the result for the whole project.
                        if ((paramInfo != null) && ("PcRasSettings" == paramInfo.Name))
                        {
                            Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool mbParamIntBool =
                                new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                            // Reads PCRas_ErrorRunMode_InterruptCPU into the bool holder; a
                            // failure of either this read or GetCondition gives false.
                            uint uiRet = paramInfo.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.PCRas_ErrorRunMode_InterruptCPU, mbParamIntBool);
                            if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                            {
                                return false;
                            }
                            bool bInterruptCPU = false;
                            if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != mbParamIntBool.GetCondition(ref bInterruptCPU))
                            {
                                return false;
                            }
                            if (bInterruptCPU)
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
            }
            // Reached when no CPU folder holds a PcRasSettings entry.
            return false;
        }

        /// <summary>
        /// プログラム設定のI44,I45のパラメータが設定された構成か
        /// </summary>
        /// <returns>TRUE:変更あり FALSE:無し</returns>
        private bool IsIncludeI44I45InProgramSetting(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList)
        {
            // Same input rules as the other list-based checks: the list must be non-null and only
            // "ParameterCpuFolder" folders are opened.
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootChilds = ElementList;

            // The two flags record whether an I44 or an I45 event entry has been seen; either one
            // alone makes the result true.
            bool bChgI44 = false;
            bool bChgI45 = false;

            // FW / SW と進んでいく
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement rootChild in rootChilds)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder paramFolder =
                    rootChild as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder;
                if ((paramFolder != null) && ("ParameterCpuFolder" == paramFolder.Name))
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] childs = paramFolder.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    if (childs == null)
                    {
                        return false;
                    }

                    foreach (Mileria.GXW3.Entity.Managed.Framework.IElement child in childs)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo =
                            child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                        // Only the first ProgramSettings entry is examined, since every path
                        // inside this branch returns.
                        if ((paramInfo != null) && ("ProgramSettings" == paramInfo.Name))
                        {
                            //P.I44またはP.I45の変更が有った構成か
                            Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_ProgramSetting cParamInt = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_ProgramSetting();
                            // ProgramSetting_List fills cParamInt with the program setting list; a
                            // failed read gives false.
                            uint resultGetData = paramInfo.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.ProgramSetting_List, cParamInt);
                            if (resultGetData != Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success)
                            {
                                return false;
                            }

                            uint getListSize = 0;
                            // GetListSize gives the entry count; with 0 entries the loop is
                            // skipped and the check after it returns false.
                            cParamInt.GetListSize(ref getListSize);
                            for (uint i = 0; i < getListSize; ++i)
                            {
                                // The flags are tested at the top of the next iteration, so after
                                // a match one more list index is examined before returning true;
                                // the check after the loop covers a match on the last entry.
                                if (bChgI44 || bChgI45)
                                {
                                    return true;
                                }

                                // A fresh struct is created for each entry before GetAtData fills
                                // it for index i.
                                Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_PROGRAMSETTING ST_PARAM_PROGRAMSETTING_DATA = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_PROGRAMSETTING();
                                cParamInt.GetAtData(i, ref ST_PARAM_PROGRAMSETTING_DATA);

                                // Programs whose execution type is not Event, and event programs
                                // with any other condition value, leave both flags as they are.
                                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ExecuteType.Event == ST_PARAM_PROGRAMSETTING_DATA.wExecType)
                                {
                                    // Only event-type programs with execution condition 2 are
                                    // counted, and the device label must equal "I44" or "I45"
                                    // exactly, case and spacing included.
                                    if (2 == ST_PARAM_PROGRAMSETTING_DATA.stEventData.wCondExec)
                                    {
                                        if ("I44" == ST_PARAM_PROGRAMSETTING_DATA.stEventData.szLabelDevice)
                                        {
                                            // With a two-entry list whose entry 0 is an event
                                            // program with condition 2 on "I44", pass 0 sets
                                            // bChgI44 and pass 1 returns true at its first check
                                            // without reading entry 1; with a one-entry list the
                                            // loop ends and the check after it returns true.
                                            bChgI44 = true;
                                            // continue skips the I45 test, since one label cannot
                                            // equal both strings.
                                            continue;
                                        }
                                        if ("I45" == ST_PARAM_PROGRAMSETTING_DATA.stEventData.szLabelDevice)
                                        {
                                            bChgI45 = true;
                                            continue;
                                        }
                                    }
                                }
                            }
                            if (bChgI44 || bChgI45)
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
            }
            // Reached when no CPU folder holds a ProgramSettings entry.
            return false;
        }

        /// <summary>
        /// マルチCPU間高速通信の共有デバイス数量が設定された構成か
        /// </summary>
        /// <returns>TRUE:マルチCPU間高速通信設定あり FALSE:マルチCPU間高速通信設定無し</returns>
        private bool IsIncludeMultiCpuRefleshSetting(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList)
        {
            //-----------------------------
            // マルチCPU間高速通信数量設定を持つ構成かチェックする
            //-----------------------------
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootChilds = ElementList;

            //子エレメントを走査する
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement rootChild in rootChilds)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder paramFolder
                    = rootChild as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterFolder;
                if ((paramFolder != null)
                    && ("ParameterCpuFolder" == paramFolder.Name))
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] childs
                        = paramFolder.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    // A null descendant list in the CPU folder gives false for the whole check.
                    if (childs == null)
                    {
                        return false;
                    }

                    //各Child要素の中を走査する
                    foreach (Mileria.GXW3.Entity.Managed.Framework.IElement child in childs)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo
                            = child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                        // Only the first CpuOtherSettings entry is examined, since the branch ends
                        // in a return either way.
                        if ((paramInfo != null) && ("CpuOtherSettings" == paramInfo.Name))
                        {
                            //設定が存在するか確認する
                            for (uint nid = Mileria.GXW3.Utility.Managed.Parameter.NID.CpuSetting_MultiRefleshDev_I45_1;
                                nid <= Mileria.GXW3.Utility.Managed.Parameter.NID.CpuSetting_MultiRefleshDev_I45_4; nid++)
                            {
                                //マルチCPU間高速通信設定情報取得
                                Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_MultiCpuReflesh cGCParam_IntermediateParam
                                    = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_MultiCpuReflesh();

                                // nid runs from CpuSetting_MultiRefleshDev_I45_1 up to
                                // CpuSetting_MultiRefleshDev_I45_4 inclusive, stepping by one, so
                                // every ID value between those two is read, each into a fresh
                                // holder.
                                uint getParamResult = paramInfo.GetParameterData(nid, cGCParam_IntermediateParam);
                                if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != getParamResult)
                                {
                                    // A failed read on any of these IDs returns false, even when a
                                    // later ID would hold a non-empty list.
                                    return false;
                                }

                                //設定が存在する
                                uint getListSize = 0;
                                // GetListSize writes the number of refresh entries through ref; 0
                                // means that ID has none set.
                                cGCParam_IntermediateParam.GetListSize(ref getListSize);
                                // Any non-empty refresh list under one of the four IDs is enough
                                // to count as configured.
                                if (0 < getListSize)
                                {
                                    return true;
                                }
                            }
                            // Every ID read with an empty list gives false.
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ネットワーク総括設定に同期有としたネットワークユニットを含む構成か
        /// </summary>
        /// <returns>TRUE：含む FALSE:含まない</returns>
        private bool IsIncludeSyncSettingInNetCComposition()
        {
            //-----------------------------
            // MELSECNETユニットの取得
            //-----------------------------
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootChilds = new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            // The provider is created inline and the search runs from the "Project" root over
            // every ParameterMELSECNETUnitInfo element; a null result means false.
            if (rootChilds == null)
            {
                return false;
            }

            // FW / SW と進んでいく
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement child in rootChilds)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo = child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                // Elements that are not IParameterInfo are skipped.
                if (paramInfo == null)
                {
                    continue;
                }

                // 編集中のデータの場合は以降の処理をおこなわない
                if (!paramInfo.GetSystemMounting())
                {
                    // Units for which GetSystemMounting returns false are skipped, so only those
                    // it reports true are checked.
                    continue;
                }

                // ネットワークユニット種別を取得
                string szModuleShortName = paramInfo.GetModuleFuncKindStr();
                // Only these four module function kinds have their network configuration
                // inspected; any other kind is ignored.
                switch (szModuleShortName)
                {
                    // The switch compares the string from GetModuleFuncKindStr, so each case label
                    // must equal that call's output exactly, case included; the four labels share
                    // one body.
                    case "RJ71GF11Master":
                    case "RJ71GF11SubMaster":
                    case "RedundantFieldMaster":
                    case "RedundantFieldMasterRedundantCircuit":
                        Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_NetCComposition mbParamIntNetCComp = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_NetCComposition();
                        // MNET_Composition_Setting fills the network configuration holder for this
                        // unit.
                        uint uiRet = paramInfo.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.MNET_Composition_Setting, mbParamIntNetCComp);
                        if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                        {
                            // A failed read on one unit ends the check with false for the whole
                            // project, whereas IsIncludeSyncSettingInTsnCComposition skips the
                            // unit and continues.
                            return false;
                        }

                        uint listSize = 0;
                        // The entry count comes back through ref; a failure of this call also ends
                        // the check with false.
                        uiRet = mbParamIntNetCComp.GetNetCCompositionListSize(ref listSize);
                        if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                        {
                            return false;
                        }

                        // A single struct is reused for every entry; GetNetCCompositionAt
                        // overwrites it on each pass.
                        Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_NETCCOMPOSITION ParamNetCCompData = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_NETCCOMPOSITION();
                        for (uint i = 0; i < listSize; ++i)
                        {
                            mbParamIntNetCComp.GetNetCCompositionAt(ref ParamNetCCompData, i);
                            //■同期通信
                            if (1 == ParamNetCCompData.dwSyncSetting)
                            {
                                // Any entry with dwSyncSetting equal to 1 on any listed unit
                                // returns true at once.
                                return true;
                            }
                        }
                        // After all entries the holder is released; the break then leaves only the
                        // switch, so the foreach moves on to the next unit.
                        mbParamIntNetCComp.DestroyObject();
                        break;
                    default:
                        break;
                }
            }
            // Reached when no mounted unit of the four kinds has an entry with dwSyncSetting 1.
            return false;
        }

        /// <summary>
        /// Looks the unit name up in stProfileUnitInfoArray and returns its category ID through the
        /// ref parameter, with true on success. The match is exact on szTypeName, and FindIndex
        /// stops at the first match, so a duplicated type name resolves to its earliest entry. When
        /// no entry matches, dwUnitCategoryID keeps the caller's value; when the ID text does not
        /// parse, TryParse sets it to 0. A profile entry with szDeviceCategoryId "8704" yields
        /// 8704, the value IsIncludeSynchroSettingRnSFCPU compares against.
        /// </summary>
        private bool GetUnitCategoryIDFromUnitName(string szUnitName, ref uint dwUnitCategoryID)
        {
            int findIndex = stProfileUnitInfoArray.FindIndex(
              delegate(Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO stProfInfo)
              {
                  // szUnitName is captured by the anonymous delegate and compared with ==, which
                  // is ordinal, case-sensitive string equality in C#.
                  return (szUnitName == stProfInfo.szTypeName);
              });

            // FindIndex gives -1 when no profile type name matches exactly, and the name is then
            // treated as unknown.
            if (-1 == findIndex)
            {
                return false;
            }

            // The category ID is stored as text; a value that is not a valid unsigned integer is
            // treated as not found.
            if (!uint.TryParse(stProfileUnitInfoArray[findIndex].szDeviceCategoryId, out dwUnitCategoryID))
            {
                return false;
            }
            // dwUnitCategoryID now holds the parsed ID.
            return true;
        }

        /// <summary>
        /// NGN系ユニットを含む構成か
        /// </summary>
        /// <returns>TRUE：含む FALSE:含まない</returns>
        private bool IsIncludeNGNUnitSetting()
        {
            //-----------------------------
            // MELSECNETユニットの取得
            //-----------------------------
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootChilds = new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            // Same lookup as IsIncludeSyncSettingInNetCComposition: every
            // ParameterMELSECNETUnitInfo element under the "Project" root, with null giving false.
            if (rootChilds == null)
            {
                return false;
            }

            // Stays false unless a mounted unit of a listed kind is found; the break after setting
            // it makes the result the same as returning at the first match.
            bool isNGNUnitExist = false;
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement child in rootChilds)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo = child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                if (paramInfo == null)
                {
                    continue;
                }

                // 編集中のデータの場合は以降の処理をおこなわない
                if (!paramInfo.GetSystemMounting())
                {
                    continue;
                }

                // ユニット取得
                if (("RJ71GN11" == paramInfo.GetModuleKindStr())
                    || ("RJ71GN11Optical" == paramInfo.GetModuleKindStr()))
                {
                    // The five module kinds fall into two groups that both set the flag;
                    // GetModuleKindStr is called afresh for each comparison.
                    isNGNUnitExist = true;
                    break;
                }
                else if (("RD78G" == paramInfo.GetModuleKindStr())
                    || ("RD78GH" == paramInfo.GetModuleKindStr())
                    || ("RD78G(S)" == paramInfo.GetModuleKindStr()))
                {
                    isNGNUnitExist = true;
                    break;
                }
            }
            // False when the list is empty or no mounted element has one of the five kinds.
            return isNGNUnitExist;
        }

        /// <summary>
        /// Protected, so derived classes can call it; returns true when any mounted network unit
        /// element reports module kind "FX5SSCG", found through the same root search as the other
        /// unit checks.
        /// </summary>
        protected bool IsIncludeTSNMotionUnitSetting_FXV()
        {
            //-----------------------------
            // MELSECNETユニットの取得
            //-----------------------------
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootChilds = new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            if (rootChilds == null)
            {
                return false;
            }

            bool isTSNMotionUnitExist = false;
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement child in rootChilds)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo = child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                if (paramInfo == null)
                {
                    continue;
                }

                // 編集中のデータの場合は以降の処理をおこなわない
                if (!paramInfo.GetSystemMounting())
                {
                    continue;
                }

                // ユニット取得
                if (("FX5SSCG" == paramInfo.GetModuleKindStr()))
                {
                    // The first match ends the loop; elements after it are not read.
                    isTSNMotionUnitExist = true;
                    break;
                }
            }
            return isTSNMotionUnitExist;
        }

        /// <summary>
        /// Protected like IsIncludeTSNMotionUnitSetting_FXV and built the same way, but matching
        /// module kind "LD78G(S)".
        /// </summary>
        protected bool IsIncludeTSNMotionUnitSetting_IQL()
        {
            //-----------------------------
            // MELSECNETユニットの取得
            //-----------------------------
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootChilds = new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            if (rootChilds == null)
            {
                return false;
            }

            bool isTSNMotionUnitExist = false;
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement child in rootChilds)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo = child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                if (paramInfo == null)
                {
                    continue;
                }

                // 編集中のデータの場合は以降の処理をおこなわない
                if (!paramInfo.GetSystemMounting())
                {
                    continue;
                }

                // ユニット取得
                if (("LD78G(S)" == paramInfo.GetModuleKindStr()))
                {
                    isTSNMotionUnitExist = true;
                    break;
                }
            }
            return isTSNMotionUnitExist;
        }

        /// <summary>
        /// Searches every ParameterMELSECNETUnitInfo element under the "Project" root; a null
        /// result or no matching mounted unit gives false.
        /// </summary>
        private bool IsIncludeIQRMelsecnetHUnit()
        {
            //-----------------------------
            // MELSECNETユニットの取得
            //-----------------------------
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootChilds = new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            if (rootChilds == null)
            {
                return false;
            }

            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement child in rootChilds)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo = child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                if (paramInfo == null)
                {
                    continue;
                }

                // 編集中のデータの場合は以降の処理をおこなわない
                if (!paramInfo.GetSystemMounting())
                {
                    continue;
                }

                // ユニット取得
                string szModuleKindStr = paramInfo.GetModuleKindStr();
                // Both the plain and redundant kinds of this module count, and the first mounted
                // match returns at once.
                if (("RJ71LP21" == szModuleKindStr)
                    || ("RedundantRJ71LP21" == szModuleKindStr))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when a mounted master station in one of two module lists has a network
        /// configuration entry with synchronous communication set; for the RCPU list the entry must
        /// also have dwMotionMaster equal to 0. Units are found through FindElements, a failed read
        /// skips just that unit or entry, and the result is carried in bDo so the configuration
        /// holder is released before leaving the loop.
        /// </summary>
        private bool IsIncludeSyncSettingInTsnCComposition()
        {
            // bDo is the single result: it turns true only inside the entry loop and is returned
            // at the end.
            bool bDo = false;

            //-----------------------------
            // MELSECNETユニットの取得
            //-----------------------------
            Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementArray = null;
            // The using block disposes the provider once the array is taken, and also when the
            // null case returns from inside the block.
            using (Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // FindElements is used here instead of searching from the project root, and a null
                // result returns false before the lists are built.
                ElementArray = ep.FindElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);

                if (ElementArray == null)
                {
                    return bDo;
                }
            }

            // マスター/同期通信可能機器
            List<string> lstTsnHardList = new List<string>(){
                "RJ71GN11",
                "TSNPlusTSN",
                "RJ71GN11Optical"
            };

            // マスター/コントローラー/同期通信可能機器(RCPU用)
            List<string> lstRunHardList = new List<string>() {
                "RD78G",
                "RD78G(S)",
                "RD78GH"
            };

            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement element in ElementArray)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                if (paramInfo == null)
                {
                    continue;
                }

                // 編集中のデータの場合は以降の処理をおこなわない
                if (!paramInfo.GetSystemMounting())
                {
                    continue;
                }

                // GetModuleKindStr supplies the short module name that both lists are checked
                // against with exact, case-sensitive Contains.
                string szModuleShortname = paramInfo.GetModuleKindStr();
                // A module in the RCPU list is flagged by bIsRunHard, which adds the motion-master
                // condition further down; modules in neither list are ignored.
                bool bTarget = lstTsnHardList.Contains(szModuleShortname);
                // bIsRunHard stays false for modules in the first list, so they need only the sync
                // flag.
                bool bIsRunHard = false;
                if (!bTarget)
                {
                    bIsRunHard = lstRunHardList.Contains(szModuleShortname);
                    bTarget = bIsRunHard;
                }

                if (bTarget)
                {
                    // GetFuncKindStr gives the station's function kind, compared below.
                    string szFuncKindStr = paramInfo.GetFuncKindStr();
                    // Only stations whose function kind is exactly "Master" are examined.
                    if (szFuncKindStr == "Master")
                    {
                        // ネットワーク総括設定の情報を取得
                        Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_NetCComposition mbParamIntNetCComp = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_NetCComposition();
                        uint uiRet = paramInfo.GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.MNET_Composition_Setting, mbParamIntNetCComp);
                        if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                        {
                            // Unlike IsIncludeSyncSettingInNetCComposition, read failures here
                            // skip just this unit and carry on with the next one.
                            continue;
                        }

                        uint listSize = 0;
                        // The entry count comes back through ref; on failure the holder is
                        // released before the unit is skipped.
                        uiRet = mbParamIntNetCComp.GetNetCCompositionListSize(ref listSize);
                        if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                        {
                            mbParamIntNetCComp.DestroyObject();
                            continue;
                        }

                        // One struct is reused for all entries of this unit.
                        Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_NETCCOMPOSITION ParamNetCCompData = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_NETCCOMPOSITION();
                        for (uint i = 0; i < listSize; i++)
                        {
                            // An entry that fails to read is skipped and the next index is tried.
                            uiRet = mbParamIntNetCComp.GetNetCCompositionAt(ref ParamNetCCompData, i);
                            if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != uiRet)
                            {
                                continue;
                            }
                            if (1 == ParamNetCCompData.dwSyncSetting)
                            {
                                // For an "RD78G" master with entries {dwSyncSetting 1,
                                // dwMotionMaster 1} then {1, 0}, the first is passed over and the
                                // second sets bDo; for an "RJ71GN11" master the first entry alone
                                // would do.
                                if (bIsRunHard)
                                {
                                    // RCPU系の場合は、同期通信かつ、動作局情報にマスター系が設定されていること
                                    if (ParamNetCCompData.dwMotionMaster == 0)
                                    {
                                        // 同期通信かつ、動作局情報がマスター系のため
                                        bDo = true;
                                        // This break leaves only the entry loop; the release below
                                        // still runs.
                                        break;
                                    }
                                }
                                else
                                {
                                    // 同期通信のため
                                    bDo = true;
                                    break;
                                }
                            }
                        }
                        // The holder is released before leaving the loop, including when a match
                        // was found.
                        mbParamIntNetCComp.DestroyObject();
                        if (bDo)
                        {
                            // The outer loop stops at the first unit that set bDo.
                            break;
                        }
                    }
                }
            }
            // False when no listed master unit matched or every read failed.
            return bDo;
        }

        /// <summary>
        /// 指定の特殊機能を制御する情報が予約済みであるか？
        /// </summary>
        /// <param name="usWorkDeviceWord">デバイス番号(Word値)</param>
        /// <param name="usWorkDeviceBitMaskPattern">デバイス番号(ビットマスク値)</param>
        /// <returns>指定の特殊機能を制御する情報が予約済みであるか？</returns>
        private DuplexFuncBitSupport CheckFunctionBitForDuplex(ushort usWorkDeviceWord, ushort usWorkDeviceBitMaskPattern)
        {
            // Despite the enum names, BothSupport here means the bit is taken on both sides and
            // NeitherSupport means it is free on both; callers must read the result by these
            // mappings, not by the names.
            DuplexFuncBitSupport eIsSupport = DuplexFuncBitSupport.BothSupport;

            // -- 二重化用の情報が無い場合 --
            if (usWorkDeviceWord >= this.WorkDeviceNo99ForRedundant.Count)
            {
                // Aに使用されている場合
                if ((this.WorkDeviceNo99[usWorkDeviceWord] & usWorkDeviceBitMaskPattern) != (UInt16)0)
                {
                    // Aは使えない、Bは使える
                    eIsSupport = DuplexFuncBitSupport.OnlyOtherNoSupport;
                }
                // Aに使用されていない場合
                else
                {
                    // Aは使える、Bも使える
                    eIsSupport = DuplexFuncBitSupport.NeitherSupport;
                }
            }
            // -- 二重化用の情報がある場合 --
            else
            {
                // The four branches cover every combination of the two tables' bits under the
                // mask, so eIsSupport is always reassigned and the BothSupport initial value is
                // never returned unchanged.
                if ((this.WorkDeviceNo99[usWorkDeviceWord] & usWorkDeviceBitMaskPattern) == (UInt16)0
                    && (this.WorkDeviceNo99ForRedundant[usWorkDeviceWord] & usWorkDeviceBitMaskPattern) == (UInt16)0)
                {
                    // Aに使用されていないし、二重化用情報でもBにも使用されていない
                    // Aは使える、Bも使える
                    eIsSupport = DuplexFuncBitSupport.NeitherSupport;
                }
                else if ((this.WorkDeviceNo99[usWorkDeviceWord] & usWorkDeviceBitMaskPattern) != (UInt16)0
                    && (this.WorkDeviceNo99ForRedundant[usWorkDeviceWord] & usWorkDeviceBitMaskPattern) == (UInt16)0)
                {
                    // Aに使用されている、Bには使用されていない
                    // Aは使えない、Bは使える
                    eIsSupport = DuplexFuncBitSupport.OnlyOtherNoSupport;
                }
                else if ((this.WorkDeviceNo99[usWorkDeviceWord] & usWorkDeviceBitMaskPattern) == (UInt16)0
                    && (this.WorkDeviceNo99ForRedundant[usWorkDeviceWord] & usWorkDeviceBitMaskPattern) != (UInt16)0)
                {
                    // Aに使用されていない、Bには使用されている
                    // Aは使える、Bは使えない
                    eIsSupport = DuplexFuncBitSupport.OnlyHostNoSupport;
                }
                else
                {
                    // Aに使用されている、Bに使用されている
                    // AもBも使えない
                    eIsSupport = DuplexFuncBitSupport.BothSupport;
                }
            }

            // With usWorkDeviceWord 3 and mask 0x0004: WorkDeviceNo99[3] 0x0004 and
            // WorkDeviceNo99ForRedundant[3] 0x0000 give OnlyOtherNoSupport; 0x0000 and 0x0004 give
            // OnlyHostNoSupport; both 0x0004 give BothSupport. If the redundant table has only 2
            // entries, word 3 is checked against WorkDeviceNo99 alone, so only OnlyOtherNoSupport
            // or NeitherSupport can result. usWorkDeviceWord must be a valid index into
            // WorkDeviceNo99, read in both branches, and a mask with several bits counts as in use
            // when any of them is set.
            return eIsSupport;
        }
    }
}
