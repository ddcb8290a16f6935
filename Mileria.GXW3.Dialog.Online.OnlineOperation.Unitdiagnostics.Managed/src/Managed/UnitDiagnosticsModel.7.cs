/*
 * Turns a diagnostic jump descriptor into a place to open in the parameter or project tree. The
 * descriptor is a parameter ID plus a list of target numbers, and the results are a sub index, a
 * second sub index and a node ID. MakeJumpInfoParamSubInfo picks a branch by parameter ID and
 * writes only the outputs that branch handles, leaving the rest as the caller passed them. The
 * smaller helpers read the project through EntityProvider: one checks a ladder body's SFC display
 * option, one collects files whose names start with a short name, and one turns a program name and
 * device into a comment. GetFileNamePattern1 adds to the shared fields m_iMatchCountPtn1 and
 * m_szMatchFileNamePtn1 and never resets them, so the caller must clear them before a series of
 * lookups.
 */
using System;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public partial class UnitdiagnosticsModel
    {
        /// <summary>
        /// Second parameter ID that MakeJumpInfoParamSubInfo handles the same way as
        /// ParameterIDMiddle.CPU_ERROR.
        /// </summary>
        private const int m_iCpuErrorParamID2 = 29728;

        /// <summary>
        /// iSubIndex and iSub2Index are positions in stJumpInfo.iParamTargetNoList, and some
        /// branches also read positions 0 and 1 directly. A list too short for these positions
        /// throws on indexing. Each output is ref: a branch that does not set it, or a value no
        /// case matches, leaves the caller's value unchanged. Callers should therefore preset the
        /// outputs to defaults they can tell apart.
        /// </summary>
        private bool MakeJumpInfoParamSubInfo(int iSubIndex, int iSub2Index, 
                                              stProfileJumpInfo stJumpInfo,
                                              ref int iGetSubIndex, 
                                              ref int iGetSub2Index, 
                                              ref uint uiNodeID)
        {
            // Nothing below changes bResult, so the method returns true on every path. An unmapped
            // descriptor can only be detected by the outputs keeping their preset values.
            bool bResult = true;	//処理結果

            //　ＣＰＵ診断	
            if ((stJumpInfo.iParamID == (int)(ParameterIDMiddle.CPU_ERROR)) ||
                (stJumpInfo.iParamID == m_iCpuErrorParamID2))
            {
                // Target numbers are 1-based and turned into 0-based indexes. A 0 leaves
                // iGetSubIndex untouched, so a target of 5 gives 4 and a target of 0 keeps the
                // caller's value.
                if (stJumpInfo.iParamTargetNoList[iSubIndex] != 0)
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                // Second target values 0 to 3 go to 0 and every other value goes to 1, so 2 gives
                // 0 and 7 gives 1.
                if ((stJumpInfo.iParamTargetNoList[iSub2Index] == 0) ||
                     (stJumpInfo.iParamTargetNoList[iSub2Index] == 1) ||
                     (stJumpInfo.iParamTargetNoList[iSub2Index] == 2) ||
                       (stJumpInfo.iParamTargetNoList[iSub2Index] == 3))
                {
                    iGetSub2Index = 0;
                }
                else
                {
                    iGetSub2Index = 1;
                }
            }
            // 判定結果	
            else if (stJumpInfo.iParamID == (int)(ParameterIDMiddle.JUDGERESULT_STATUS))
            {
                if (stJumpInfo.iParamTargetNoList[iSubIndex] != 0)
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                // Position 0 of the list selects which mapping applies to the second target. With
                // 2 there, values 1 to 3 pass through unchanged and 4 to 7 collapse to 4. The
                // values 8, 9 and 10 become 6, 21 and 22.
                if (2 == stJumpInfo.iParamTargetNoList[0])
                {
                    if ((stJumpInfo.iParamTargetNoList[iSub2Index] == 1) ||
                        (stJumpInfo.iParamTargetNoList[iSub2Index] == 2) || 
                        (stJumpInfo.iParamTargetNoList[iSub2Index] == 3))
                    {
                        iGetSub2Index = stJumpInfo.iParamTargetNoList[iSub2Index];
                    }
                    else if ((stJumpInfo.iParamTargetNoList[iSub2Index] == 4) ||
                            (stJumpInfo.iParamTargetNoList[iSub2Index] == 5) || 
                            (stJumpInfo.iParamTargetNoList[iSub2Index] == 6) ||
                            (stJumpInfo.iParamTargetNoList[iSub2Index] == 7))
                    {
                        iGetSub2Index = 4;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 8)
                    {
                        iGetSub2Index = 6;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 9)
                    {
                        iGetSub2Index = 21;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 10)
                    {
                        iGetSub2Index = 22;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == m_iSimleCpuDialog)
                    {
                        iGetSub2Index = 23;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == m_iSDMemContoller)
                    {
                        iGetSub2Index = 24;
                    }
                }
                // With 3 at position 0 the mapping is 0→7, 1→14, 2→m_iSimleCpuDialog, 3→18, 4→8
                // and 5→15. The three if chains test different values, so at most one of them
                // assigns. Any other value keeps the caller's iGetSub2Index.
                if (3 == stJumpInfo.iParamTargetNoList[0])
                {
                    if (stJumpInfo.iParamTargetNoList[iSub2Index] == 0)
                    {
                        iGetSub2Index = 7;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 1)
                    {
                        iGetSub2Index = 14;
                    }
                    
                    if (stJumpInfo.iParamTargetNoList[iSub2Index] == 2)
                    {
                        iGetSub2Index = m_iSimleCpuDialog;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 3)
                    {
                        iGetSub2Index = 18;
                    }
                    
                    if (stJumpInfo.iParamTargetNoList[iSub2Index] == 4)
                    {
                        iGetSub2Index = 8;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 5)
                    {
                        iGetSub2Index = 15;
                    }
                }
            }
            // 判定情報	
            else if (stJumpInfo.iParamID == (int)(ParameterIDMiddle.JUDGEINFO_TARGET))
            {
                // This branch applies no zero guard, so a first target of 0 yields -1 here.
                iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                // Second target values 1 to 4 go to 0 and everything else goes to 1. For example,
                // 4 gives 0 and 5 gives 1.
                if ((1 <= stJumpInfo.iParamTargetNoList[iSub2Index]) && (stJumpInfo.iParamTargetNoList[iSub2Index] <= 4))
                {
                    iGetSub2Index = 0;
                }
                else
                {
                    iGetSub2Index = 1;
                }
            }
            else if (stJumpInfo.iParamID == (int)(GWSmdiagAPI.GWSMDIAG_JMPKIND_OTHER_PARAM.GWSMDIAG_JMPKIND_OTHER_PARAM_DEVICE_CAPA))
            {
                // Only uiNodeID is chosen here, from position 1 of the list. Values 1 and 4 share
                // the device node, and any value other than 1 to 5 leaves uiNodeID unchanged.
                switch (stJumpInfo.iParamTargetNoList[1])
                {
                    case (int)(1):
                    case (int)(4):
                        uiNodeID = NID.PCDev_Device_Capa;
                        break;
                    case (int)(2):
                        uiNodeID = NID.PCDev_Label_Capa;
                        break;
                    case (int)(3):
                        uiNodeID = NID.PCDev_LatchLabel_Capa;
                        break;
                    case (int)(5):
                        uiNodeID = NID.PCDev_FileStore_Capa;
                        break;
                }
            }
            else if (stJumpInfo.iParamID == (int)(GWSmdiagAPI.GWSMDIAG_JMPKIND_OTHER_PARAM.GWSMDIAG_JMPKIND_OTHER_PARAM_PROGRAM_WRITE_PROHIBITION))
            {
                // A fixed destination: this jump ignores the target list and sets all three
                // outputs to constants.
                uiNodeID = NID.DevWriteProhibitionList;

                iGetSubIndex = 16;
                iGetSub2Index = 0;
            }
            //　ファイルレジスタ持ち方（ファイルレジスタ持ち方）
            else if (stJumpInfo.iParamID == (int)(GWSmdiagAPI.GWSMDIAG_JMPKIND_FILE_REGIST_SPACE.GWSMDIAG_JMPKIND_FILE_REGISTER))
            {
                if (stJumpInfo.iParamTargetNoList[iSubIndex] != 0)
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex]-1;
                }
                // Same structure as the judge-result branch, but with 2 at position 0 the mapping
                // differs. Values 4 to 8 collapse to 4, and 9 and 10 become 6 and 21.
                // m_iSimleCpuDialog becomes 22, m_iSDMemContoller becomes 23 and 13 becomes 24.
                if (2 == stJumpInfo.iParamTargetNoList[0])
                {
                    if ((stJumpInfo.iParamTargetNoList[iSub2Index] == 1) || 
                        (stJumpInfo.iParamTargetNoList[iSub2Index] == 2) ||
                        (stJumpInfo.iParamTargetNoList[iSub2Index] == 3))
                    {
                        iGetSub2Index = stJumpInfo.iParamTargetNoList[iSub2Index];
                    }
                    else if ((stJumpInfo.iParamTargetNoList[iSub2Index] == 4) ||
                             (stJumpInfo.iParamTargetNoList[iSub2Index] == 5) ||
                             (stJumpInfo.iParamTargetNoList[iSub2Index] == 6) ||
                             (stJumpInfo.iParamTargetNoList[iSub2Index] == 7) ||
                             (stJumpInfo.iParamTargetNoList[iSub2Index] == 8))
                    {
                        iGetSub2Index = 4;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 9)
                    {
                        iGetSub2Index = 6;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 10)
                    {
                        iGetSub2Index = 21;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == m_iSimleCpuDialog)
                    {
                        iGetSub2Index = 22;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == m_iSDMemContoller)
                    {
                        iGetSub2Index = 23;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 13)
                    {
                        iGetSub2Index = 24;
                    }
                }
                // With 3 at position 0 this uses the same mapping as the judge-result branch: 0→7,
                // 1→14, 2→m_iSimleCpuDialog, 3→18, 4→8 and 5→15.
                if (3 == stJumpInfo.iParamTargetNoList[0])
                {
                    if (stJumpInfo.iParamTargetNoList[iSub2Index] == 0)
                    {
                        iGetSub2Index = 7;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 1)
                    {
                        iGetSub2Index = 14;
                    }

                    if (stJumpInfo.iParamTargetNoList[iSub2Index] == 2)
                    {
                        iGetSub2Index = m_iSimleCpuDialog;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 3)
                    {
                        iGetSub2Index = 18;
                    }

                    if (stJumpInfo.iParamTargetNoList[iSub2Index] == 4)
                    {
                        iGetSub2Index = 8;
                    }
                    else if (stJumpInfo.iParamTargetNoList[iSub2Index] == 5)
                    {
                        iGetSub2Index = 15;
                    }
                }
            }
            else if (stJumpInfo.iParamID == (int)(GWSmdiagAPI.GWSMDIAG_JMPKIND_RASMODE.GWSMDIAG_JMPKIND_RASMODE_RUN_PERMIT_SETPRM))
            {
                // Position 1 chooses between two nodes. Any value other than 1 or 2 leaves
                // uiNodeID unchanged.
                switch (stJumpInfo.iParamTargetNoList[1])
                {
                    case (int)(1):
                        uiNodeID = NID.PCRas_RnSFOpeMode_RunPrevent_Availability;
                        break;
                    case (int)(2):
                        uiNodeID = NID.PCRas_RnSFOpeMode_RunPrevent_AllowedTime;
                        break;
                }
            }
            // safety diagnosis ソフト容量 保存場所
            else if (stJumpInfo.iParamID == (int)(23040))
            {
                // Position 1 selects the node. Values 4 and 7 share one node, and 3, 5 and any
                // unlisted value leave uiNodeID unchanged.
                switch (stJumpInfo.iParamTargetNoList[1])
                {
                    case 1:
                        uiNodeID = NID.PCDev_SafetyDevice_Capa;
                        break;
                    case 2:
                        uiNodeID = NID.PCDev_SafetyLabel_Capa;
                        break;
                    case 6:
                        uiNodeID = NID.PCDev_SharedLabel_Capa;
                        break;

                    case 4:
                    case 7:
                        uiNodeID = NID.PCDev_SafetyDeviceLabel_Capa;
                        break;
                }
            }
            else if (stJumpInfo.iParamID == (int)(GWSmdiagAPI.GWSMDIAG_JMPKIND_ENET_INFO.GWSMDIAG_JMPKIND_ENET_INFO_ROUTER))
            {
                // The first target picks the router entry and the second picks the field within
                // it.
                int iIndex = stJumpInfo.iParamTargetNoList[iSubIndex];
                int iParamNo = stJumpInfo.iParamTargetNoList[iSub2Index];

                // The table has 8 router entries with 5 field numbers each. Fields 1 to 3 map to
                // that router's IP address node and fields 4 and 5 to its sub address node. For
                // example, router 3 with field 4 gives ENET_Gateway_RouterInfo_SubAddr_3. The list
                // is rebuilt on every call.
                foreach (stNodeMatch oMatch in new List<stNodeMatch>()
                {
                    new stNodeMatch(1, 1, NID.ENET_Gateway_RouterInfo_IPAddr_1),
                    new stNodeMatch(1, 2, NID.ENET_Gateway_RouterInfo_IPAddr_1),
                    new stNodeMatch(1, 3, NID.ENET_Gateway_RouterInfo_IPAddr_1),
                    new stNodeMatch(1, 4, NID.ENET_Gateway_RouterInfo_SubAddr_1),
                    new stNodeMatch(1, 5, NID.ENET_Gateway_RouterInfo_SubAddr_1),
                    new stNodeMatch(2, 1, NID.ENET_Gateway_RouterInfo_IPAddr_2),
                    new stNodeMatch(2, 2, NID.ENET_Gateway_RouterInfo_IPAddr_2),
                    new stNodeMatch(2, 3, NID.ENET_Gateway_RouterInfo_IPAddr_2),
                    new stNodeMatch(2, 4, NID.ENET_Gateway_RouterInfo_SubAddr_2),
                    new stNodeMatch(2, 5, NID.ENET_Gateway_RouterInfo_SubAddr_2),
                    new stNodeMatch(3, 1, NID.ENET_Gateway_RouterInfo_IPAddr_3),
                    new stNodeMatch(3, 2, NID.ENET_Gateway_RouterInfo_IPAddr_3),
                    new stNodeMatch(3, 3, NID.ENET_Gateway_RouterInfo_IPAddr_3),
                    new stNodeMatch(3, 4, NID.ENET_Gateway_RouterInfo_SubAddr_3),
                    new stNodeMatch(3, 5, NID.ENET_Gateway_RouterInfo_SubAddr_3),
                    new stNodeMatch(4, 1, NID.ENET_Gateway_RouterInfo_IPAddr_4),
                    new stNodeMatch(4, 2, NID.ENET_Gateway_RouterInfo_IPAddr_4),
                    new stNodeMatch(4, 3, NID.ENET_Gateway_RouterInfo_IPAddr_4),
                    new stNodeMatch(4, 4, NID.ENET_Gateway_RouterInfo_SubAddr_4),
                    new stNodeMatch(4, 5, NID.ENET_Gateway_RouterInfo_SubAddr_4),
                    new stNodeMatch(5, 1, NID.ENET_Gateway_RouterInfo_IPAddr_5),
                    new stNodeMatch(5, 2, NID.ENET_Gateway_RouterInfo_IPAddr_5),
                    new stNodeMatch(5, 3, NID.ENET_Gateway_RouterInfo_IPAddr_5),
                    new stNodeMatch(5, 4, NID.ENET_Gateway_RouterInfo_SubAddr_5),
                    new stNodeMatch(5, 5, NID.ENET_Gateway_RouterInfo_SubAddr_5),
                    new stNodeMatch(6, 1, NID.ENET_Gateway_RouterInfo_IPAddr_6),
                    new stNodeMatch(6, 2, NID.ENET_Gateway_RouterInfo_IPAddr_6),
                    new stNodeMatch(6, 3, NID.ENET_Gateway_RouterInfo_IPAddr_6),
                    new stNodeMatch(6, 4, NID.ENET_Gateway_RouterInfo_SubAddr_6),
                    new stNodeMatch(6, 5, NID.ENET_Gateway_RouterInfo_SubAddr_6),
                    new stNodeMatch(7, 1, NID.ENET_Gateway_RouterInfo_IPAddr_7),
                    new stNodeMatch(7, 2, NID.ENET_Gateway_RouterInfo_IPAddr_7),
                    new stNodeMatch(7, 3, NID.ENET_Gateway_RouterInfo_IPAddr_7),
                    new stNodeMatch(7, 4, NID.ENET_Gateway_RouterInfo_SubAddr_7),
                    new stNodeMatch(7, 5, NID.ENET_Gateway_RouterInfo_SubAddr_7),
                    new stNodeMatch(8, 1, NID.ENET_Gateway_RouterInfo_IPAddr_8),
                    new stNodeMatch(8, 2, NID.ENET_Gateway_RouterInfo_IPAddr_8),
                    new stNodeMatch(8, 3, NID.ENET_Gateway_RouterInfo_IPAddr_8),
                    new stNodeMatch(8, 4, NID.ENET_Gateway_RouterInfo_SubAddr_8),
                    new stNodeMatch(8, 5, NID.ENET_Gateway_RouterInfo_SubAddr_8),
                })
                {
                    // The first matching pair wins. With no match, such as router 9 or field 6,
                    // uiNodeID keeps the caller's value.
                    if ((oMatch.iIndex == iIndex) && (oMatch.iParamNo3 == iParamNo))
                    {
                        uiNodeID = oMatch.uiNodeID;
                        break;
                    }
                }
            }
            else if (stJumpInfo.iParamID == (int)(ParameterIDMiddle.SCAN_MONI_CYCLE))
            {
                if (stJumpInfo.iParamTargetNoList[iSubIndex] != 0)
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                // Second target values 1 and 3 map to 0, 4 maps to 2 and 29 maps to 3. Any other
                // value keeps the caller's iGetSub2Index.
                if (1 == stJumpInfo.iParamTargetNoList[iSub2Index] || 3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 0;
                }
                else if (4 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 2;
                }
                else if (29 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 3;
                }
            }
            else if (stJumpInfo.iParamID == (int)(ParameterIDMiddle.CYCLIC_MONI_CYCLE))
            {
                if (stJumpInfo.iParamTargetNoList[iSubIndex] != 0)
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                // Any of the values 1, 3, 17 or 18 sends the second index to 3. Other values leave
                // it unchanged.
                if (1 == stJumpInfo.iParamTargetNoList[iSub2Index] || 3 == stJumpInfo.iParamTargetNoList[iSub2Index] ||
                    17 == stJumpInfo.iParamTargetNoList[iSub2Index] || 18 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 3;
                }
            }
            else if (stJumpInfo.iParamID == (int)(ParameterIDMiddle.MULTI_CPU_COM))
            {
                if (stJumpInfo.iParamTargetNoList[iSubIndex] != 0)
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                // Values 1 to 3 all map to second index 1.
                if (1 == stJumpInfo.iParamTargetNoList[iSub2Index] || 2 == stJumpInfo.iParamTargetNoList[iSub2Index] ||
                    3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = 1;
                }
            }
            else if (stJumpInfo.iParamID == (int)(ParameterIDMiddle.LINK_REFRESH))
            {
                if (stJumpInfo.iParamTargetNoList[iSubIndex] != 0)
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex] - 1;
                }
                // Values 1 to 3 are passed through as they are, so 2 gives 2. Other values leave
                // the second index unchanged.
                if (1 == stJumpInfo.iParamTargetNoList[iSub2Index] || 2 == stJumpInfo.iParamTargetNoList[iSub2Index] ||
                    3 == stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSub2Index = stJumpInfo.iParamTargetNoList[iSub2Index];
                }
            }
            else if (stJumpInfo.iParamID == (int)(ParameterIDMiddle.MULTI_DEV_AUTO_REFRESH))
            {
                // Unlike the neighbouring branches, no 1 is subtracted here, so a target of 3
                // gives iGetSubIndex 3.
                if (stJumpInfo.iParamTargetNoList[iSubIndex] != 0)
                {
                    iGetSubIndex = stJumpInfo.iParamTargetNoList[iSubIndex];
                }
                iGetSub2Index = 0;
            }
            else if (stJumpInfo.iParamID == (int)(ParameterIDMiddle.MULTI_DEV_REFRESH_END))
            {
                // The first target, when it is 2, 3 or 4, picks the node. The second target, not
                // the first, then fills iGetSubIndex.
                if (2 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_END_2;
                }
                else if (3 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_END_3;
                }
                else if (4 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_END_4;
                }
                // Second target values 1 to 32 become 0-based, so 10 gives iGetSubIndex 9. Values
                // outside that range keep the caller's value, while iGetSub2Index is always set to
                // 1.
                if (1 <= stJumpInfo.iParamTargetNoList[iSub2Index] && 32 >= stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSubIndex = (stJumpInfo.iParamTargetNoList[iSub2Index] - 1);
                }
                iGetSub2Index = 1;
            }
            else if (stJumpInfo.iParamID == (int)(ParameterIDMiddle.MULTI_DEV_REFRESH_I45))
            {
                // Same scheme as the branch above with the I45 nodes: the first target picks node
                // 2, 3 or 4, and the second target becomes a 0-based sub index.
                if (2 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_I45_2;
                }
                else if (3 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_I45_3;
                }
                else if (4 == stJumpInfo.iParamTargetNoList[iSubIndex])
                {
                    uiNodeID = NID.CpuSetting_MultiRefleshDev_I45_4;
                }
                if (1 <= stJumpInfo.iParamTargetNoList[iSub2Index] && 32 >= stJumpInfo.iParamTargetNoList[iSub2Index])
                {
                    iGetSubIndex = (stJumpInfo.iParamTargetNoList[iSub2Index] - 1);
                }
                iGetSub2Index = 1;
            }

            // This check stands outside the else-if chain, so it runs after whichever branch
            // matched. It offsets the chosen node by position 1 minus one. For a node N and a
            // value of 3 at position 1, uiNodeID becomes N+2.
            if (stJumpInfo.iParamID == (int)(GWSmdiagAPI.GWSMDIAG_JMPKIND_FILE_REGIST_SIZE))
            {
                uiNodeID += (uint)(stJumpInfo.iParamTargetNoList[1] - 1);
            }
            return bResult;
        }


        /// <summary>
        /// Melsap-Lかどうか判定
        /// </summary>
        /// <param name="ZoomBodyID">指定の子局ID</param>
        /// <returns>子局のSfc設定がMelsap-Lであれば true 、異なれば false</returns>
        private bool IsMelsapL(ulong ZoomBodyID)
        {
            // An ID of 0 is rejected before opening an EntityProvider.
            if (ZoomBodyID == 0)
            {
                return false;
            }

            // The using block disposes the provider on every return inside it, including the early
            // false returns.
            using (EntityProvider oEntityProvider = new EntityProvider())
            {
                IElement element = oEntityProvider.FindElement(ZoomBodyID);

                // Only ladder bodies can qualify; any other element type, or an ID that finds
                // nothing, gives false.
                if (element as ProjectInfo.Project.ILdBody == null)
                {
                    return false;
                }

                IRoot oProject = oEntityProvider.FindRoot("Project");
                if (oProject == null)
                {
                    return false;
                }

                // Only the first option folder found is consulted for the SFC setting.
                IElement[] oOptioinFolders = oProject.FindDescendants(ProjectInfo.Option.Types.OptionFolder);
                if (oOptioinFolders == null || oOptioinFolders.Length < 1)
                {
                    return false;
                }

                IElement oSfcProject = oOptioinFolders[0].FindChild((ProjectInfo.Option.ElementName.Sfc)) as ISfcOption;
                if (null == oSfcProject)
                {
                    return false;
                }

                IOption oOption = oSfcProject as IOption;
                // The stored option value is compared directly with a string-table ID constant.
                // Only that exact value counts as Melsap-L, and any other value falls through to
                // false.
                int iObjValue = oOption.get_IntValue(ProjectInfo.Option.KeyName.SfcDetailLadderDisplay);

                if (Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_SFC_EDITOR_MELSAP_L_INSTRUCTION == iObjValue)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// 部分一致したファイル数、ファイル名を取得
        /// </summary>
        /// <param name="project">プロジェクト</param>
        /// <param name="uiType">ファイル名リストを取得するエレメントのタイプ</param>
        /// <param name="szShortFileName">短いファイル名</param>
        /// <param name="iMatchCount">部分一致したファイル数</param>
        /// <returns>部分一致したファイル名</returns>
        private string GetFileNamePattern1(IRoot project, uint uiType, string szShortFileName, out int iMatchCount)
        {
            // iMatchCount counts matches in this call only. m_iMatchCountPtn1 keeps counting
            // across calls until the caller resets it.
            iMatchCount = 0;
            string szMatchFileName = "";
            string szAdd = "";
            foreach (IElement element in project.FindDescendants(uiType))
            {
                // The prefix test ignores case with ordinal comparison. For example, "main"
                // matches "MAIN" and "MainSub" but not "SubMain".
                if ((szShortFileName.Length <= element.Name.Length) && element.Name.StartsWith(szShortFileName, StringComparison.OrdinalIgnoreCase))
                {
                    iMatchCount++;
                    // Each match overwrites the previous one, so the returned name is the last
                    // match in FindDescendants order. The result is an empty string when nothing
                    // matches.
                    szMatchFileName = element.Name;

                    m_iMatchCountPtn1++;
                    // The cap of five applies to the shared counter, so matches found by earlier
                    // calls for other file types use up the same five display lines.
                    if (5 >= m_iMatchCountPtn1)
                    {
                        // szAdd is a prefix naming the file kind. For a uiType other than the
                        // three listed, it stays empty and the bare name is appended.
                        if (ProjectInfo.Project.Types.ProgramFile == uiType)
                        {
                            szAdd = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DSPPRG);
                        }
                        else if (ProjectInfo.Project.Types.FbFile == uiType)
                        {
                            szAdd = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DSPFB);
                        }
                        else if (ProjectInfo.Project.Types.FunFile == uiType)
                        {
                            szAdd = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DSPFUN);
                        }
                        // Each listed name goes on its own line ending in "\n", appended to the
                        // shared text that the caller must clear.
                        m_szMatchFileNamePtn1 += (szAdd + element.Name + "\n");
                    }
                }
            }
            return szMatchFileName;
        }

        /// <summary>
        /// Turns a diagnostic status into a type suffix that begins with a tab character. Warnings
        /// give "\tT=Warning", both ordinary and SFC errors give "\tT=Error", and normal or unknown
        /// statuses give an empty string.
        /// </summary>
        private string GetJumpInfoErrorType(int iErrStatus)
        {
            string szErrorType = "";
            switch (iErrStatus)
            {
                case (int)(DIAG_MSG.WARNING):
                    szErrorType = "\tT=Warning";
                    break;
                case (int)(DIAG_MSG.ERROR):
                case (int)(DIAG_MSG.SFC_ERROR):
                    szErrorType = "\tT=Error";
                    break;
                case (int)(DIAG_MSG.NORMAL):
                default:
                    szErrorType = "";
                    break;

            }
            return szErrorType;
        }

        /// <summary>
        /// The comment text comes back through szDeviceComment, and the method returns true on
        /// every path.
        /// </summary>
        private bool GetDeviceComment(string szProgramName, string szDevice, ref string szDeviceComment)
        {
            Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.IDeviceCommentReferDataController oDeviceCommentReferDataController;
            // The comment controller is obtained through ServiceProvider.ProvideService instead of
            // being constructed here.
            ServiceProvider oProvider = new ServiceProvider();
            oProvider.ProvideService(out oDeviceCommentReferDataController);
            uint uiSearchType = 0;

            ulong ulPouID = 0;
            using (EntityProvider entityProvider = new EntityProvider("Project"))
            {
                foreach (IElement refElement in entityProvider.FindElements(ProjectInfo.Project.Types.ProgramFile))
                {
                    // Program names are compared case-insensitively using the current culture, and
                    // the first matching program file is used.
                    if (szProgramName.ToLower(GXW3CultureInfo.CurrentCulture) == refElement.Name.ToLower(GXW3CultureInfo.CurrentCulture))
                    {
                        IElement[] elems = refElement.FindDescendants(ProjectInfo.Project.Types.Pou);
                        // A program with no POU descendants is looked up by its own element ID.
                        // Otherwise the first POU found under it is used.
                        if (null == elems || elems.Length < 1)
                        {
                            ulPouID = refElement.Id;
                            break;
                        }

                        ulPouID = elems[0].Id;
                        break;
                    }
                }
                
                // If no program name matched, ulPouID is still 0 and is passed to the controller
                // as it is. The search type returned by the controller is not used here.
                oDeviceCommentReferDataController.GetDeviceComment(ulPouID, szDevice, out szDeviceComment, out uiSearchType);
            }
            
            return true;
        }
    }
}
