/*
 * Decides whether the current project may be written to the connected CPU by comparing the CPU's
 * feature-support bits with what the project actually uses. CheckCpuFunctionBit tests bit masks in
 * the WorkDeviceNo99 words, which hold the host CPU's bits, and calls a project query for each
 * feature. Whenever a feature is used but its bit is clear, it appends a string-table ID to the
 * caller's FactorResID list. When a duplex (paired) CPU configuration is detected, several checks
 * also consult the other CPU's bits, through WorkDeviceNo99ForRedundant or
 * CheckFunctionBitForDuplex, and add a second ID naming which side lacks support. WorkDeviceNo99
 * is indexed at words 1 to 7, so it must already be filled before the call. The result is true
 * only when FactorResID is still empty at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Action.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PLCデータ操作共通コントロールクラス
    /// </summary>
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        /// <summary>
        /// CPUからファンクションビットの設定を読み込み、
        /// ファンクションビットの設定により制限条件を満たすかをチェックする
        /// </summary>
        /// <param name="PCReadWriteCtrl">PLC Monitor Controller interface</param>
        /// <param name="FactorResID">Factor resource id</param>
        /// <returns>true:CPU書き込み可能
        ///          false:CPU書き込み不可</returns>
        private bool CheckCpuFunctionBit(IPLCDataOperationWriteController PCReadWriteCtrl,
                                         List<Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID> FactorResID)
        {
            // Starts as false, and stays false if the redundant controller cannot be created. In
            // that case every duplex branch below is skipped, and only the host's WorkDeviceNo99
            // bits decide.
            bool DuplexFlg = false;

            // Reused for the two controller calls. Zero is treated as success.
            uint RetCode = 0;
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController duplexController = null;

            // 二重化対応チェック
            RetCode = CreateRedundantCtrl(ref duplexController);
            // The duplex flag is queried only when the controller was created with a return code
            // of 0. Any other code leaves DuplexFlg false without touching duplexController.
            if (RetCode == 0)
            {
                // GetDuplexFlg writes the flag through ref. A nonzero return is handled just below
                // by forcing the non-duplex path.
                RetCode = duplexController.GetDuplexFlg(ref DuplexFlg);
                if (RetCode != 0)
                {
                    // 二重化対応チェック失敗な場合、非二重化対応に扱う
                    DuplexFlg = false;
                }
            }

            // 以下の項目が未サポートの場合に表示する
            // サポートしているかの判断はシリーズに紐ついているので、MELSECナビ中CPU(0x3[00F4]の「CCIE Control/Meta仕様ユニットのサポート」を参照）

            // CCIE Control/Metal仕様ユニット
            if((0 == (WorkDeviceNo99[2] & 1)) &&
               (true == IsIncludeCCIECtrlMetalUnit()))
            {
                // Each check below follows the same rule: the bit is clear AND the project uses
                // the feature. Because && short-circuits, the project query runs only when the bit
                // is clear. Example: WorkDeviceNo99[2] = 0x0081 gives 0x0081 & 1 = 1, so nothing
                // is added. With 0x0080, & 1 = 0, and the ID is added if the project has such a
                // unit.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_CCIE);
            }

            // MELSEC-NSE-H仕様
            if((0 == (WorkDeviceNo99[2] & 128)) &&
               (true == IsIncludeMelsecNseHUnit()))
            {
                // Same word 2, mask 128. With 0x0081 from the example above, 0x0081 & 128 = 128,
                // so this check also passes.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_NSEH);
            }

            // 共通機能
            // SFCサポート情報の設定
            if ((0 == (WorkDeviceNo99[4] & 1)) &&
                (true == IsIncludeSFCSettingParam()))
            {
                // Word 4, mask 1 gates the SFC setting. The FXV-only SFC check near the end of the
                // method tests the same bit again.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SFC);
            }

            // SRAMに16ワード単位で書込み可能な情報の設定
            if ((0 == (WorkDeviceNo99[4] & 2)) &&
                (true == IsIncludeSRAM16SettingParam()))
            {
                // Word 4, mask 2. Only the SRAM 16-word write setting is tested against it.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_SRAM_ADR_WRITE_INFO);
            }

            // 12K SFC DeviceY Enable or Disable / Safety Y Enable or Disable
            if((0 == (WorkDeviceNo99[1] & 64)) &&
               (true == IsIncludeSafetyX_SafetyY_12K_Setting()))
            {
                // Word 1, mask 64 covers the 12K SFC Y / safety X-Y enable settings.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_SAFE_X_Y_12K_WRITE_INFO);
            }

            // Summer Time setting
            if((0 == (WorkDeviceNo99[4] & 8)) &&
               (true == IsIncludeSummerTimeSettingParam()))
            {
                // Word 4, mask 8. Only the summer-time setting is tested against it.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_SUMMER_TIME_WRITE_INFO);
            }

            // [FtpClient Setting]
            if(false == DuplexFlg)
            {
                // Non-duplex path. Only the host's word 6, mask 1 is tested, and a single ID is
                // added.
                if((0 == (WorkDeviceNo99[6] & 1)) &&
                   (true == IsIncludeFtpClientSettingParam()))
                {
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_CLIENT);
                }
            }
            else
            {
                // Duplex path. The feature query runs first, and the bits of both CPUs are
                // examined only when FTP client settings exist. Every branch that fires adds the
                // FTP ID plus one companion ID: BOTH, OLD or NEW.
                if (true == IsIncludeFtpClientSettingParam())
                {
                    // With fewer than 7 words reported for the paired controller, its bits are not
                    // read. A reason is always added here, even when the host bit is set. Host bit
                    // clear gives the "both" message; host bit set gives the "old" message.
                    if (WorkDeviceNo99ForRedundant.Count < 7)
                    {
                        if (0 == (WorkDeviceNo99[6] & 1))
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_CLIENT);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                        }
                        else
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_CLIENT);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                        }
                    }
                    else if (((0 == (WorkDeviceNo99[6] & 1)) &&
                              (0 == (WorkDeviceNo99ForRedundant[6] & 1))))
                    {
                        // Both the host and the other CPU have word 6, mask 1 clear, so the
                        // companion ID is BOTH.
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_CLIENT);
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                    }
                    else if (((0 != (WorkDeviceNo99[6] & 1)) &&
                              (0 == (WorkDeviceNo99ForRedundant[6] & 1))))
                    {
                        // The host has the bit set but the other CPU does not, so the companion ID
                        // is OLD. The same OLD pairing is used for every OnlyOtherNoSupport case
                        // below.
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_CLIENT);
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                    }
                    else if (((0 == (WorkDeviceNo99[6] & 1)) &&
                              (0 != (WorkDeviceNo99ForRedundant[6] & 1))))
                    {
                        // The host lacks the bit but the other CPU has it, so the companion ID is
                        // NEW. When both bits are set, none of these branches match and nothing is
                        // added.
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_CLIENT);
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);
                    }
                }
            }

            // [DNS Setting]
            if (false == DuplexFlg)
            {
                // The DNS check uses the same word 6, mask 1 as the FTP client check. With that
                // bit clear, a project with both settings gets both IDs.
                if ((0 == (WorkDeviceNo99[6] & 1)) &&
                    (true == IsIncludeDnsSettingParam()))
                {
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_DNS);
                }
            }
            else
            {
                if (true == IsIncludeDnsSettingParam())
                {
                    // Mirrors the FTP duplex logic with the same mask and the same companion IDs,
                    // only with the DNS ID first. With fewer than 7 words for the other CPU, a
                    // pair is always added, chosen by the host bit alone.
                    if (WorkDeviceNo99ForRedundant.Count < 7)
                    {
                        if (0 == (WorkDeviceNo99[6] & 1))
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_DNS);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                        }
                        else
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_DNS);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                        }
                    }
                    else if (((0 == (WorkDeviceNo99[6] & 1)) &&
                              (0 == (WorkDeviceNo99ForRedundant[6] & 1))))
                    {
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_DNS);
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                    }
                    else if (((0 != (WorkDeviceNo99[6] & 1)) &&
                              (0 == (WorkDeviceNo99ForRedundant[6] & 1))))
                    {
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_DNS);
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                    }
                    else if (((0 == (WorkDeviceNo99[6] & 1)) &&
                              (0 != (WorkDeviceNo99ForRedundant[6] & 1))))
                    {
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_DNS);
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);
                    }
                }
            }

            // 電池レス運用設定
            if ((0 == (WorkDeviceNo99[5] & 2048)) &&
                (true == this.IsIncludeBatteryLessSetting()))
            {
                // Word 5, mask 2048 covers battery-less operation.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_BATTERYLESS_WRITE_INFO);
            }

            // Web server setting
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider objHWProvider = null;
            // Obtains the hardware-info service through an out parameter, then reads support item
            // 26300 of group 1. The resulting plcType is compared with 1 and 3 by several checks
            // below to enable or skip series-specific tests.
            m_objServiceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out objHWProvider);
            int plcType = objHWProvider.GetSupportInfo(1, 26300);
            // Web server checks run only when plcType is not 1. Example: plcType 3 enters this
            // block, and plcType 1 skips it entirely.
            if (1 != plcType)
            {
                if (true == this.IsIncludeWebServerSetting())
                {
                    // Without duplex, only the host's word 6, mask 8 matters.
                    if (false == DuplexFlg)
                    {
                        if (0 == (WorkDeviceNo99[6] & 8))
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_WEB);
                        }
                    }
                    else
                    {
                        // This BothSupport default is overwritten at once by
                        // CheckFunctionBitForDuplex.
                        DuplexFuncBitSupport duplexSupportWeb = DuplexFuncBitSupport.BothSupport;

                        // Passes the word index and mask. The result is mapped the same way
                        // everywhere in this method: OnlyOtherNoSupport gives OLD,
                        // OnlyHostNoSupport gives NEW, NeitherSupport gives BOTH, each after the
                        // feature's own ID.
                        duplexSupportWeb = CheckFunctionBitForDuplex(6, 8);

                        switch (duplexSupportWeb)
                        {
                            case DuplexFuncBitSupport.OnlyOtherNoSupport:
                                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_WEB);
                                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                                break;
                            case DuplexFuncBitSupport.OnlyHostNoSupport:
                                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_WEB);
                                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);
                                break;
                            case DuplexFuncBitSupport.NeitherSupport:
                                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_WEB);
                                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                                break;

                            // BothSupport, and any other value, adds nothing.
                            default:
                                break;
                        }
                    }
                }
            }

            // [CC-Link IE Field Basic Setting]
            if((0 == (WorkDeviceNo99[2] & 2)) &&
               (true == IsIncludeCCLinkIEFBasicSetting()))
            {
                // Word 2, mask 2 covers CC-Link IE Field Basic settings.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_IEFB_PARAMETER_WRITE_INFO);
            }

            // ファイルサーバ機能設定
            if((0 == (WorkDeviceNo99[6] & 4)) &&
               (true == IsIncludeUnitInnerDBSettingParam()))
            {
                // Word 6, mask 4 covers the in-unit database / file server settings.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_UNITDB);
            }

            // CC-Link IE Field グループ項目増設
            if((0 == (WorkDeviceNo99[2] & 4)) &&
               (true == IsIncludeCCLinkIEFBasicMultiGroups()))
            {
                // Word 2, mask 4 covers the extra CC-Link IE Field groups.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_GROUP_INFO_WRITE_INFO);
            }

            // 開放型FB数制限
            if((0 == (WorkDeviceNo99[5] & 64)) &&
               (true == IsSubRoutineFbDropConstraint()))
            {
                // Unlike the other checks, this one shows its message immediately and sets error
                // code 50 for the open interface. No ID is added to FactorResID.
                string strMessage = GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_SUBROGM_FB_LIMIT_WRITE_INFO);
                ShowMessage(strMessage);
                SetErrorCodeOpenIF(50u);

                // Returns early only when no reason has been collected so far, which skips every
                // later check. If reasons already exist, processing continues, and the final Count
                // test returns false anyway.
                if (0 == FactorResID.Count)
                {
                    return false;
                }
            }

            // ロジック（ラダー、ST、FBD/LD）数制限
            if((0 == (WorkDeviceNo99[6] & 2)) &&
               (true == IsUsePhaseInstruction()))
            {
                // Same handling as the FB limit, using word 6, mask 2. Both messages can be shown
                // in one call only when FactorResID was already non-empty at the first one.
                // Otherwise the first early return ends the method.
                string strMessage = GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_PHASE_WRITE_INFO);
                ShowMessage(strMessage);
                SetErrorCodeOpenIF(50u);

                if (0 == FactorResID.Count)
                {
                    return false;
                }
            }

            // [12K High Speed Bus Input/Output Area Setting]
            if((0 == (WorkDeviceNo99[1] & 8)) &&
               (true == IsIncludeSIL2Unit()))
            {
                // Word 1, mask 8 covers SIL2 unit usage.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SIL2);
            }

            // シンボリック情報無しで、プログラムメモリへ書込み可能かチェックする [upgrade v4.00]
            if (false == this.IsSupportWithoutSymbolicInfoWriteMode() ||
                false == this.IsProgramAllocation3PartOnPLC())
            {
                // Entered when either symbolic-info-free writing is unsupported or the program is
                // not allocated in three parts on the PLC. The ID is then added only on the
                // parameter-check tab, and only when the symbolic mode is not
                // TargetCPUAndNoWriteIsIncompatible.
                if ((tabMode.ParamCheck == m_TabMode) &&
                    (SymbolicInfoWriteMode.TargetCPUAndNoWriteIsIncompatible != m_SymbolicMode))
                {
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_REGISTER_DB_WRITE_INFO);
                }
            }

            // [Simple Motion Module CPU Communication Basic Setting]
            if (true == IsIncludeSimCPUCommSettingParam())
            {
                if (false == DuplexFlg)
                {
                    // Word 2, mask 8 is tested for the simple motion CPU communication setting, on
                    // the host alone when there is no duplex.
                    if (0 == (WorkDeviceNo99[2] & 8))
                    {
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SIMCPU_COMM);
                    }
                }
                else
                {
                    DuplexFuncBitSupport duplexSupportSimCPU = DuplexFuncBitSupport.BothSupport;

                    // For duplex, the same word 2, mask 8 is evaluated for both CPUs, with the
                    // standard OLD/NEW/BOTH mapping.
                    duplexSupportSimCPU = CheckFunctionBitForDuplex(2, 8);

                    switch (duplexSupportSimCPU)
                    {
                        case DuplexFuncBitSupport.OnlyOtherNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SIMCPU_COMM);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                            break;
                        case DuplexFuncBitSupport.OnlyHostNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SIMCPU_COMM);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);
                            break;
                        case DuplexFuncBitSupport.NeitherSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SIMCPU_COMM);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                            break;

                        default:
                            break;
                    }
                }
            }

            // [First CPU Basic Setting]
            if (true == IsIncludeFirstCommSetting())
            {
                if (false == DuplexFlg)
                {
                    // Word 2, mask 16 covers the first CPU basic setting. For duplex, the same bit
                    // is checked on both sides just below.
                    if (0 == (WorkDeviceNo99[2] & 16))
                    {
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_FIRST_OPT_CHECK);
                    }
                }
                else
                {
                    DuplexFuncBitSupport duplexSupportFirst = DuplexFuncBitSupport.BothSupport;

                    // The duplex evaluation of word 2, mask 16 follows the standard mapping, so
                    // the check reports which side lacks support.
                    duplexSupportFirst = CheckFunctionBitForDuplex(2, 16);

                    switch (duplexSupportFirst)
                    {
                        case DuplexFuncBitSupport.OnlyOtherNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_FIRST_OPT_CHECK);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                            break;
                        case DuplexFuncBitSupport.OnlyHostNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_FIRST_OPT_CHECK);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);
                            break;
                        case DuplexFuncBitSupport.NeitherSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_FIRST_OPT_CHECK);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                            break;

                        default:
                            break;
                    }
                }
            }

            // Simple Motion Module CPU Communication Basic Setting - Option setting
            if ((1 == plcType) &&
                (0 == (WorkDeviceNo99[1] & 2)) &&
                (true == this.IsSetOptionInSimCPUCommSetting()))
            {
                // Applies only when plcType is 1. Word 1, mask 2 is tested against option settings
                // inside the simple motion CPU communication setting.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SPD_OPT_WRITE);
            }

            // Port 1 bit
            if ((0 == (WorkDeviceNo99[6] & 128)) &&
                (true == IsIncludeEthernetPortNetWorkNoAndStationNo()))
            {
                // Word 6, mask 128 covers the Ethernet port network and station number settings.
                // This check has no duplex variant.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SLMP_PORT_SET);
            }

            // CYCといった、ネットワーク関係データの受診待ち時間のFBへ出力
            if (false == DuplexFlg)
            {
                // Non-duplex path. Word 6, mask 512 covers the cyclic data reception-wait setting.
                if ((0 == (WorkDeviceNo99[6] & 512)) &&
                    (true == IsIncludeCyclicData_ReceiptionWaitting()))
                {
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_CYCLIC_WAIT);
                }
            }
            else
            {
                if (true == IsIncludeCyclicData_ReceiptionWaitting())
                {
                    // Same fallback as the FTP block. When the paired controller reports fewer
                    // than 7 words, a reason is always added, chosen from the host's word 6 bit
                    // 512 alone.
                    if (WorkDeviceNo99ForRedundant.Count < 7)
                    {
                        if (0 == (WorkDeviceNo99[6] & 512))
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_CYCLIC_WAIT);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                        }
                        else
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_CYCLIC_WAIT);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                        }
                    }
                    else if (((0 == (WorkDeviceNo99[6] & 512)) &&
                              (0 == (WorkDeviceNo99ForRedundant[6] & 512))))
                    {
                        // Both CPUs lack word 6, mask 512, so BOTH is added.
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_CYCLIC_WAIT);
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                    }
                    else if (((0 != (WorkDeviceNo99[6] & 512)) &&
                              (0 == (WorkDeviceNo99ForRedundant[6] & 512))))
                    {
                        // Only the other CPU lacks the bit, so OLD is added.
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_CYCLIC_WAIT);
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                    }
                    else if (((0 == (WorkDeviceNo99[6] & 512)) &&
                              (0 != (WorkDeviceNo99ForRedundant[6] & 512))))
                    {
                        // Only the host lacks the bit, so NEW is added. When both bits are set,
                        // nothing is added.
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_CYCLIC_WAIT);
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);
                    }
                }
            }

            // The using block disposes the entity provider when the safety-mode checks finish,
            // including when a call inside throws.
            Entity.Managed.EntityProvider provider = new Entity.Managed.EntityProvider();
            using (provider)
            {
                // Looks up the project tree by the "Project" root name, then takes its first
                // Project-typed descendant to read the project mode.
                Entity.Managed.Framework.IRoot root = provider.FindRoot("Project");
                Entity.Managed.Framework.IElement _Project = ((Entity.Managed.Framework.IElement)root).FindFirstDescendant(Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                Entity.Managed.Base.ProjectInfo.Project.IProject _iProject = null;
                _iProject = (Entity.Managed.Base.ProjectInfo.Project.IProject)_Project;
                // The multi-CPU and synchro checks that follow apply only to projects in safety
                // mode.
                if ((long)Entity.Managed.Base.ProjectInfo.Project.ProjectMode.Safety == _iProject.ProjectMode)// セーフティモード
                {
                    // [Multi Cpu Setting]
                    Entity.Managed.Framework.IElement[] _parameterFolder = ((Entity.Managed.Framework.IElement)root).FindDescendants(Entity.Managed.Base.ProjectInfo.Project.Types.ParameterFolder);
                    // A null folder array skips all seven checks in this block, including the two
                    // synchro checks that do not take the folder array.
                    if (_parameterFolder != null)
                    {
                        // Word 6, mask 16384 gates three checks here: multi-CPU settings, I44/I45
                        // in program settings, and multi-CPU refresh. Word 6, mask 8192 gates
                        // three others.
                        if (0 == (WorkDeviceNo99[6] & 16384) && IsIncludeInMultiCpuSettings(_parameterFolder))
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_MULTI_CPU);
                        }

                        // [RnSFCPU Parameter Synchro Setting]
                        if (0 == (WorkDeviceNo99[6] & 8192) && IsIncludeSynchroSettingRnSFCPU(_parameterFolder))
                        {
                            // Word 6, mask 8192 covers the RnSFCPU parameter synchro setting.
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_RNS_FCPU);
                        }

                        // [Error And RunMode Interrupt CPU]
                        if (0 == (WorkDeviceNo99[6] & 8192) && IsIncludeErrorRunModeInterruptCPUInfo(_parameterFolder))
                        {
                            // This check uses the same word 6, mask 8192 as the synchro check
                            // above.
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_RNSD_INTERR_CPU);
                        }

                        // [Multi Cpu Common I44 I45 In Program Setting]
                        if (0 == (WorkDeviceNo99[6] & 16384) && IsIncludeI44I45InProgramSetting(_parameterFolder))
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_MULTI_CPU_I44_I45_AVAILABLE);
                        }

                        // [Multi Cpu Refresh]
                        if (0 == (WorkDeviceNo99[6] & 16384) && IsIncludeMultiCpuRefleshSetting(_parameterFolder))
                        {
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_MULTI_CPU_REFRESH_AVAILABLE);
                        }

                        // [Synchro Setting in NET/C Composition]
                        if (0 == (WorkDeviceNo99[6] & 8192) && IsIncludeSyncSettingInNetCComposition())
                        {
                            // The NET/C composition check also uses word 6, mask 8192, but its
                            // query does not take the folder array.
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_SYNC_IN_NET_C_COMPOSITION);
                        }

                        // [Synchro Setting in TSN/C Composition]
                        if (0 == (WorkDeviceNo99[2] & 4096) && IsIncludeSyncSettingInTsnCComposition())
                        {
                            // The TSN/C composition check uses word 2, mask 4096, the same bit as
                            // the TSN synchro protocol check further down.
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_SYNC_IN_TSN_C_COMPOSITION);
                        }
                    }
                }
            }

            // プログラム拡張容量設定（FXV IF）
            if((1 == plcType) &&
               (0 == (WorkDeviceNo99[7] & 32768)) &&
               (true == IsProgramCapacityExtend_FXV()))
            {
                // Applies only when plcType is 1. Word 7, mask 32768 is the highest bit of a
                // 16-bit word.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_CAPACITY);
            }

            // CC-Link IE TSN対応ネットワークモジュール パラメーターの有無のチェック
            if ((0 == (WorkDeviceNo99[2] & 64)) &&
                (true == IsIncludeNGNUnitSetting()))
            {
                // Word 2, mask 64 covers CC-Link IE TSN network module parameters.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_NGN_PARAMETER_WRITE_ERROR);
            }

            // ダイレクト接続情報のチェック *G_Mantis#0060022対応
            if (true == IsIncludeLinkDirectDeviceSetting())
            {
                if (false == DuplexFlg)
                {
                    if (0 == (WorkDeviceNo99[6] & 2048))
                    {
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_LINK_DIRECT_DEVICE);
                    }
                }
                else
                {
                    DuplexFuncBitSupport duplexSupport = DuplexFuncBitSupport.BothSupport;
                    // Word 6, mask 2048 covers the direct link device setting, evaluated for both
                    // CPUs with the standard mapping.
                    duplexSupport = CheckFunctionBitForDuplex(6, 2048);
                    switch (duplexSupport)
                    {
                        case DuplexFuncBitSupport.OnlyOtherNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_LINK_DIRECT_DEVICE);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                            break;
                        case DuplexFuncBitSupport.OnlyHostNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_LINK_DIRECT_DEVICE);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);
                            break;
                        case DuplexFuncBitSupport.NeitherSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_LINK_DIRECT_DEVICE);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                            break;

                        default:
                            break;
                    }
                }
            }

            // [TSN Motion Unit Setting]
            if (1 == plcType)
            {
                // plcType 1 and 3 share the bit (word 7, mask 128) and the ID, but call different
                // project queries. Any other plcType skips this check.
                if (0 == (WorkDeviceNo99[7] & 128) &&
                    true == IsIncludeTSNMotionUnitSetting_FXV())
                {
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_TSN_MOTION_UNIT_WRITE_INFO);
                }
            } 
            else if (3 == plcType)
            {
                if (0 == (WorkDeviceNo99[7] & 128) &&
                    true == IsIncludeTSNMotionUnitSetting_IQL())
                {
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_TSN_MOTION_UNIT_WRITE_INFO);
                }
            }

            // Safetyプロトコルバージョン（FXV IF）対応ブロック
            if((0 == (WorkDeviceNo99[1] & 2048)) &&
               (true == IsSupportSafetyProtocolVersion()))
            {
                // Word 1, mask 2048 covers the safety protocol version setting.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_SAFETY_PROTOCOL_VER);
            }

            // RJ71MT91用の IQ-Rシリーズ MELSECNET/H Communication Functionユニット のチェック
            bool isJudgeFunctionUnit = true; //CC-Link IE TSN/標準ネットワークユニットを搭載する場合は、RJ71BR11のチェックし、true;それ以外はfalse
            // isJudgeFunctionUnit suppresses the RJ71BR11 check below, which adds the same XY60000
            // ID, once this check has found that the host lacks word 2, mask 32768.
            if (true == IsIncludeIQRMelsecnetHUnit())
            {
                if (false == DuplexFlg)
                {
                    if (0 == (WorkDeviceNo99[2] & 32768))
                    {
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_XY60000_USE_CHECK);
                        // The host lacks the bit, so the later RJ71BR11 check is turned off.
                        isJudgeFunctionUnit = false;
                    }
                }
                else
                {
                    DuplexFuncBitSupport duplexSupport = DuplexFuncBitSupport.BothSupport;
                    duplexSupport = CheckFunctionBitForDuplex(2, 32768);
                    switch (duplexSupport)
                    {
                        case DuplexFuncBitSupport.OnlyOtherNoSupport:
                            // In this case the host has the bit, so isJudgeFunctionUnit stays true
                            // and the RJ71BR11 check below still runs.
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_XY60000_USE_CHECK);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                            break;
                        case DuplexFuncBitSupport.OnlyHostNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_XY60000_USE_CHECK);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);
                            // The host lacks the bit, as it does for NeitherSupport below, so the
                            // later check is turned off.
                            isJudgeFunctionUnit = false;
                            break;
                        case DuplexFuncBitSupport.NeitherSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_XY60000_USE_CHECK);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                            isJudgeFunctionUnit = false;
                            break;

                        default:
                            break;
                    }
                }
            }

            // RJ71BR11用の IQ-Rシリーズ MELSECNET/H Communication Functionユニット のチェック
            if (isJudgeFunctionUnit && (0 == (WorkDeviceNo99[2] & 1024)) &&
                (true == IsIncludeRJ71BR11UnitSetting()))
            {
                // Runs only while isJudgeFunctionUnit is true. It tests word 2, mask 1024 against
                // RJ71BR11 unit settings.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_XY60000_USE_CHECK);
            }

            // CC-Link IE TSN同期プロトコルパラメータの有無のチェック
            if ((0 == (WorkDeviceNo99[2] & 4096)) &&
                (true == IsIncludeTSNSynchro()))
            {
                // Word 2, mask 4096 is the same bit as the TSN/C composition synchro check, which
                // only runs in safety mode.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_TSN_SYNCHRO_PARAMETER_WRITE_ERROR);
            }

            // Recorder機能の書込み可否チェックです
            if ((0 == (WorkDeviceNo99[7] & 16)) &&
                (true == IsIncludeRecorderUnit()))
            {
                // Word 7, mask 16 covers the recorder unit. The device label collection check
                // below uses the same bit.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_RECORDER_NO_WRITE_SUPPORT);
            }

            // ラベル保存/読込のサポートチェックです
            if((0 == (WorkDeviceNo99[7] & 8)) &&
               (true == IsIncludeSaveDeviceLabelOps()))
            {
                // Word 7, mask 8 covers saving and loading device labels.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_LABEL_LOAD_SAVE_WRITE_NO_INFO);
            }

            // デバイスラベル収集のサポートチェックです
            if((0 == (WorkDeviceNo99[7] & 16)) &&
               (true == IsIncludeDeviceLabelCollect()))
            {
                // Shares word 7, mask 16 with the recorder check, so a clear bit can add both IDs.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_LABEL_COLLECT_WRITE_NO_INFO);
            }

            // [Communication port setting] *G_Mantis#0058932対応
            if (true == IsIncludeCommunicationPortSetting())
            {
                if (false == DuplexFlg)
                {
                    // Word 1, mask 8192 is shared by three checks: communication port, iQ Sensor
                    // Solution and SLMP passive.
                    if (0 == (WorkDeviceNo99[1] & 8192))
                    {
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_PORT_SETTING);
                    }
                }
                else
                {
                    DuplexFuncBitSupport duplexSupport = DuplexFuncBitSupport.BothSupport;
                    // The duplex evaluation of word 1, mask 8192 uses the standard mapping.
                    // BothSupport is listed explicitly here, with the same effect as default.
                    duplexSupport = CheckFunctionBitForDuplex(1, 8192);
                    switch (duplexSupport)
                    {
                        case DuplexFuncBitSupport.BothSupport:
                            break;
                        case DuplexFuncBitSupport.OnlyOtherNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_PORT_SETTING);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                            break;
                        case DuplexFuncBitSupport.OnlyHostNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_PORT_SETTING);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);

                            break;
                        case DuplexFuncBitSupport.NeitherSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_PORT_SETTING);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                            break;

                        default:
                            break;
                    }
                }
            }

            // [IQSensorSolution Function Setting]
            if((0 == (WorkDeviceNo99[1] & 8192)) &&
               (true == IsIncludeIQSensorSolutionSetting()))
            {
                // This check tests only the host's word 1, mask 8192, even when DuplexFlg is true.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_IQSENSORSOLUTION);
            }

            // [SLMP passive Function Setting]
            if (true == IsIncludeSLMPSNDSetting())
            {
                if (false == DuplexFlg)
                {
                    if (0 == (WorkDeviceNo99[1] & 8192))
                    {
                        // Non-duplex path for SLMP passive, using the same shared word 1, mask
                        // 8192.
                        FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SLMPPASSIVE);
                    }
                }
                else
                {
                    DuplexFuncBitSupport duplexSupport = DuplexFuncBitSupport.BothSupport;
                    // The duplex evaluation is identical to the communication port check, with the
                    // SLMP passive ID first.
                    duplexSupport = CheckFunctionBitForDuplex(1, 8192);
                    switch (duplexSupport)
                    {
                        case DuplexFuncBitSupport.BothSupport:
                            break;
                        case DuplexFuncBitSupport.OnlyOtherNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SLMPPASSIVE);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_OLD_CLIENT);
                            break;
                        case DuplexFuncBitSupport.OnlyHostNoSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SLMPPASSIVE);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_NEW_CLIENT);

                            break;
                        case DuplexFuncBitSupport.NeitherSupport:
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_SLMPPASSIVE);
                            FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_FTP_BOTH_CLIENT);
                            break;

                        default:
                            break;
                    }
                }
            }

            // 機器書き込み禁止設定
            if ((0 == (WorkDeviceNo99[2] & 16384)) &&
                (true == this.IsIncludeDeviceWriteProhibitedSetting()))
            {
                // Word 2, mask 16384 covers the device write-prohibited setting.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_WRITE_PROHIBITED_WRITE_INFO);
            }

            // CCIE Safetyチェック
            if ((0 == (WorkDeviceNo99[2] & 2048)) &&
                (true == IsIncludeCipSafetyUnit()))
            {
                // Word 2, mask 2048 covers CIP safety units.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_CCIE_SAFETY_WRITE_INFO);
            }

            // プログラム設定（CC-Link IE Field）（FXV IF）対応ブロック
            if((1 == plcType) &&
               (0 == (WorkDeviceNo99[7] & 512)) &&
               (true == IsProgramSettingForCCLink_FXV()))
            {
                // Applies only when plcType is 1. Word 7, mask 512 covers program settings for
                // CC-Link IE Field.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_PROGRAM_SETTING_CCL_WRITE_INFO);
            }

            if (1 == plcType)
            {
                // ラベル設定メモリ容量（FXV IF）対応ブロック
                if ((0 == (WorkDeviceNo99[7] & 256)) &&
                    (true == IsProgramSettingForLabelCapa_FXV()))
                {
                    // Applies to plcType 1. Word 7, mask 256 covers the label memory capacity
                    // setting.
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_LABEL_CAPACITY);
                }

                // [PID setting] （FXV IF）対応
                if ((0 == (WorkDeviceNo99[1] & 4)) &&
                    (true == IsIncludePIDSetting_FXV()))
                {
                    // Applies to plcType 1. Word 1, mask 4 covers PID settings.
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_PID_SETTINGS);
                }
            }

            // CCIE TSNプラスユニット
            if ((0 == (WorkDeviceNo99[2] & 8192)) &&
                (true == IsIncludeTSNPlusUnit()))
            {
                // Word 2, mask 8192 covers CC-Link IE TSN Plus units.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_TSNPLUS);
            }

            if(3 == plcType)
            {
                // [Ethernet Unit setting] L series CPU		
                if ((0 == (WorkDeviceNo99[4] & 8192)) &&
                    (true == IsIncludeEthernetUnit_L()))
                {
                    // Applies only when plcType is 3. Word 4, mask 8192 gates both the Ethernet
                    // unit check and the CCIE Field unit check that follow.
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_ETHERNET);
                }

                // [CCIE F Unit setting] L series CPU		
                if ((0 == (WorkDeviceNo99[4] & 8192)) &&
                    (true == IsIncludeCCIEFUnit_L()))
                {
                    // This check shares the bit with the Ethernet unit check, so one clear bit can
                    // add both IDs.
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_FUNCTION_NONCOMPATIBLE_ABOUT_CCIE_F);
                }
            }

            if (1 == plcType)
            {
                // SFC設定（FXV）対応
                if ((0 == (WorkDeviceNo99[4] & 1)) &&
                    (true == IsIncludeSFCSetting_FXV()))
                {
                    // Word 4, mask 1, the same bit as the general SFC check, is tested here with
                    // the FXV query. Because the next test is else-if, at most one of these two
                    // SFC IDs is added.
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_SFC_SETTING_NO_WRITE_INFO);
                }
                // SFC 分割ブロック制御設定.OFF(禁止)（FXV）対応
                else if ((0 == (WorkDeviceNo99[5] & 16384)) &&
                    (true == IsIncludeSFCBlockStop_FXV()))
                {
                    // Reached only when the SFC setting check did not fire. Word 5, mask 16384
                    // covers the SFC block stop setting.
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_SFC_STOP_BLOCK_NO_WRITE_INFO);
                }
            }

            // ２相当のSafetyプロトコルバージョンのサポートがない場合のみ
            if (IsIncludeSafetyProtocolVer2() && (0 == (WorkDeviceNo99[5] & 16)))
            {
                // Here the project query runs before the bit test, and word 5, mask 16 is checked
                // only when the query is true.
                FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_OB_SAFETY_PROTOCOL_VER2);
            }

            // G0と汎用データレジスタ（B）と汎用データレジスタ（W）を記録するコメントがある
            if (IsIncludeGeneral_Purpose_Parameter())
            {
                uint iqlGxFunction = 0;
                uint iqlGxFunction2 = 0;

                // Support requires both words. Example: word 1 = 0x0400 and WorkDeviceNo123[3] = 0
                // gives 0x0400 & 1024 nonzero, but 0 & 1 = 0, so the ID is still added.
                iqlGxFunction = WorkDeviceNo99[1];
                iqlGxFunction2 = WorkDeviceNo123[3];

                // B17Bit、B17Bit2補足仕様を参照
                if (((iqlGxFunction & 1024) == 0) ||
                   ((iqlGxFunction2 & 1) == 0))
                {
                    // Added when either bit is clear, that is, whenever both are not set together.
                    FactorResID.Add(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PARAM_GENERAL_PURPOSE_ERR);
                }
            }
            // The verdict depends on the whole list, including any entries the caller passed in. A
            // non-empty input list therefore makes the result false even if no check fired.
            if (0 == FactorResID.Count)
            {
                return true;
            }

            return false;
        }
    }
}
