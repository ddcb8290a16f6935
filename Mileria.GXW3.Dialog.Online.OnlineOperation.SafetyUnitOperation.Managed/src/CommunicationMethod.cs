/*
 * Turns safety-unit commands into controller calls and turns each raw result into a screen status
 * and an optional message. Each public operation follows the same pattern. It first makes sure a
 * controller exists, then sends the command. On success it re-reads the unit or LED state, and it
 * writes the status and error code into the CommandArgs it was given. Codes are judged only by
 * their low 16 bits, looked up in a per-instance error map built in the constructor.
 * ShowErrorMessage uses that map to decide whether to show a message through
 * MessageManager.Instance. Its return value, true meaning "continue", becomes each public method's
 * return.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    //*****************************************************************************
    //  Class       : CommunicationMethod
    //  Create      : 2010/xx/xx XX.XX
    //  Update      :
    //  Description : 通信関数クラス
    //  Store       :
    //  Restriction :
    //  Occurrence  : 安全ユニット動作確認
	//*****************************************************************************
    internal class CommunicationMethod
    {
        /// <summary>
        /// Left null until IsUsableController fetches it. Every public method calls that check
        /// first, so the private helpers, including ShowErrorMessage, use the field without their
        /// own null test.
        /// </summary>
        private ISafetyUnitOperationController m_ISafetyUnitOpeController = null;   // On-line-Controller

        // ユニットステータスマップ
        private readonly Dictionary<uint, UnitStatus> m_ESUnitStatusMap = null;
        // LEDステータスマップ
        private readonly Dictionary<uint, UnitStatus> m_ESLedStatusMap = null;
        // エラーコードマップ
        private readonly Dictionary<uint, Tuple<UnitStatus, bool, bool, bool, GXW3StringID>> m_ErrCodeMap = null;
        
        // 安全モード変更結果
        public enum eSafetyModeChangeResult
        {
            /// <summary>
            /// Only success and the user-auth-cancel result are named here. GetSafetyMode compares
            /// the controller's raw uint result against the value of this enum member, 7.
            /// </summary>
            SafetyModeChangeSucceed = 0,
            SafetyModeChangeUserAuthCancel = 7,
        }


        //*****************************************************************************
        // 関 数 名 : CommunicationMethod.CommunicationMethod
        // 引    数 : bIsSIL3 = SIL3モジュールかどうか
        // 戻 り 値 : 
        // 機能概要 : コンストラクタ
        // 注意事項 : 
        //*****************************************************************************
        public CommunicationMethod(bool bIsSIL3)
        {
            // ユニットステータスマップ
            m_ESUnitStatusMap = new Dictionary<uint, UnitStatus>
            {
                {3u, UnitStatus.UST_Valid},
                {1u, UnitStatus.UST_Invalid},
                {4u, UnitStatus.UST_ResetWaitValid},
                {2u, UnitStatus.UST_ResetWaitInvalid}
            };
            // LEDステータスマップ
            m_ESLedStatusMap = new Dictionary<uint, UnitStatus>
            {
                {2u, UnitStatus.LED_Stopping},
                {1u, UnitStatus.LED_Stopping},
                {3u, UnitStatus.LED_Stopping},
                {4u, UnitStatus.LED_Executing}
            };
            // エラーコードマップ
            m_ErrCodeMap = new Dictionary<uint, Tuple<UnitStatus, bool, bool, bool, GXW3StringID>>()
                {
                    {0x0000u, new Tuple<UnitStatus, bool, bool, bool, GXW3StringID>(UnitStatus.None, true, false, false, GXW3StringID.TERMINATE)},
                    {0x8801u, new Tuple<UnitStatus, bool, bool, bool, GXW3StringID>(UnitStatus.ERR_Compare, true, true, false, GXW3StringID.WARN_UNIT_COMPARE)},
                    {0x8802u, new Tuple<UnitStatus, bool, bool, bool, GXW3StringID>(UnitStatus.ERR_Validation1, true, true, false, GXW3StringID.WARN_UNIT_FAILED)},
                    {0x8803u, new Tuple<UnitStatus, bool, bool, bool, GXW3StringID>(UnitStatus.ERR_Validation2, true, true, false, GXW3StringID.WARN_UNIT_FAILED)},
                    {0x8804u, new Tuple<UnitStatus, bool, bool, bool, GXW3StringID>(UnitStatus.ERR_Unsupported, true, true, false, GXW3StringID.WARN_UNIT_FUNCTION)},
                    {0x4001u, new Tuple<UnitStatus, bool, bool, bool, GXW3StringID>(UnitStatus.ERR_Unsupported, true, true, false, GXW3StringID.WARN_UNIT_FUNCTION)},
                    {0x4002u, new Tuple<UnitStatus, bool, bool, bool, GXW3StringID>(UnitStatus.ERR_Unsupported, true, true, false, GXW3StringID.WARN_UNIT_FUNCTION)},
                    {0x8805u, new Tuple<UnitStatus, bool, bool, bool, GXW3StringID>(UnitStatus.LED_ExecError, true, true, false, GXW3StringID.WARN_LED_FAILED)}
                };

            // SIL3ユニットの場合は独自メッセージを使用する
            if (bIsSIL3)
            {
                // Only the text of the 0x8802 entry changes: its status and its three flags stay
                // the same. 0x8803 keeps WARN_UNIT_FAILED for SIL3 units too.
                m_ErrCodeMap[0x8802u] =
                    new Tuple<UnitStatus, bool, bool, bool, GXW3StringID>(UnitStatus.ERR_Validation1, true, true, false, GXW3StringID.WARN_UNIT_FAILED_SIL3);
            }
        }

        //*****************************************************************************
        // Function   : CommunicationMethod.WhoAreYou
        // Return     : Result
        // Create     : 2010/xx/xx XX.XX
        // Update     :
        // Note       : [Who are you]関数コール
        // Implements : 
        // Restriction: 
        // Occurrence :
        //*****************************************************************************
        public bool WhoAreYou()
        {
            // With no controller, this returns false and shows no message box.
            if (!IsUsableController()) { return false; }

            string str = "";
            int num = 1;
            
            uint dwErrCode = 0;

            // Only the returned dwResult is passed to ShowErrorMessage; the dwErrCode filled
            // through ref plays no part in the outcome.
            uint dwResult = m_ISafetyUnitOpeController.WhoAreYou(ref str, num, ref dwErrCode);

            // True when the low 16 bits of dwResult match an error-map entry. Any other code shows
            // a message and gives false.
            return this.ShowErrorMessage(dwResult);
        }

        //*****************************************************************************
        // Function   : CommunicationMethod.ReadUnitStatus
        // Return     : bool
        // Create     : 2010/xx/xx XX.XX
        // Update     :
        // Note       : 安全ユニットナンバーとステータスリード
        // Implements : 
        // Restriction: 
        // Occurrence :
        //*****************************************************************************

        public bool ReadUnitStatus(CommandArgs args)
        {
            if (!IsUsableController()) { return false; }
            
            uint status = 0;

            // UnitStatus read
            uint errCode = m_ISafetyUnitOpeController.ReadUnitStatus(args.NetworkNo, args.StationNo, (uint)args.HeadIO, ref status);
            // On a nonzero errCode this overload calls ConvertCommuErrStatus with its default
            // bFuncValid=false. So 0x8802 from a status read becomes ERR_Invalidation1, not
            // ERR_Validation1.
            args.UnitStatus = ConvertUnitStatus(errCode, status);
            args.ErrorCode = errCode;

            // 連続エラーかチェック
            if (IsContinueError(errCode))
            {
                // The LED read runs only when the unit-status code's low 16 bits are in the error
                // map, for example 0 or 0x8801. Unmapped codes and timeouts skip it and leave
                // args.LEDStatus as it was. The status is cleared first so that, if the LED read
                // leaves it unwritten, the unit-status value cannot be mapped as an LED state.
                status = 0;
                // LEDStatus read
                errCode = m_ISafetyUnitOpeController.ReadLEDStatus(args.NetworkNo, args.StationNo, (uint)args.HeadIO, ref status);
                args.LEDStatus = ConvertLEDStatus(errCode, status);
                // This overwrites the unit-status error code, so from here args.ErrorCode reflects
                // the LED read.
                args.ErrorCode = errCode;
            }

            // When the LED read ran, errCode holds its result, so the message and the return value
            // follow the LED read rather than the unit-status read.
            return ShowErrorMessage(errCode);
        }

        //*****************************************************************************
        // Function   : CommunicationMethod.Validation
        // Return     : bool
        // Create     : 2010/xx/xx XX.XX
        // Update     :
        // Note       : 有効化
        // Implements : 
        // Restriction: 
        // Occurrence :
        //*****************************************************************************

        public bool Validation(CommandArgs args)
        {
            // Without a controller, args is not modified at all.
            if (!IsUsableController()) { return false; }

			// 送信データ作成
            uint errCode = m_ISafetyUnitOpeController.Validation(args.NetworkNo, args.StationNo,
                                                                  (uint)args.HeadIO, args.CRC32);
            // On success this sets the provisional status UST_ResetWaitValid. On failure,
            // bFuncValid=true keeps 0x8802 and 0x8803 as ERR_Validation1 and ERR_Validation2.
            args.UnitStatus = ConvertUnitStatus(errCode, true);
            args.ErrorCode = errCode;

            // The unit is re-read only after a successful command; the read's status and code then
            // replace the provisional ones in args.
            if (errCode == 0)
            {
                uint status = 0;
                // Unitstatus Read
                errCode = m_ISafetyUnitOpeController.ReadUnitStatus(args.NetworkNo, args.StationNo,
                                                                     (uint)args.HeadIO, ref status);
                args.UnitStatus = ConvertUnitStatus(errCode, status);
                args.ErrorCode = errCode;
            }

            // After a successful command this judges the re-read's code, not the Validation code.
            return ShowErrorMessage(errCode);
        }

        //*****************************************************************************
        // Function   : CommunicationMethod.Invalidation
        // Return     : bool
        // Create     : 2010/xx/xx XX.XX
        // Update     :
        // Note       : 無効化
        // Implements : 
        // Restriction: 
        // Occurrence :
        //*****************************************************************************

        public bool Invalidation(CommandArgs args)
        {
            if (!IsUsableController()) { return false; }

			// 送信データ作成
            uint errCode = m_ISafetyUnitOpeController.Invalidation(args.NetworkNo, args.StationNo,
                                                                    (uint)args.HeadIO);
            // Passing false makes success show UST_ResetWaitInvalid and turns 0x8802/0x8803 into
            // ERR_Invalidation1/ERR_Invalidation2.
            args.UnitStatus = ConvertUnitStatus(errCode, false);
            args.ErrorCode = errCode;

            // As in Validation, the status read runs only on success, and its result replaces the
            // provisional status and code.
            if (errCode == 0)
            {
                uint status = 0;
                // Unitstatus Read
                errCode = m_ISafetyUnitOpeController.ReadUnitStatus(args.NetworkNo, args.StationNo,
                                                                     (uint)args.HeadIO, ref status);
                args.UnitStatus = ConvertUnitStatus(errCode, status);
                args.ErrorCode = errCode;
            }

            return ShowErrorMessage(errCode);
        }

        //*****************************************************************************
        // Function   : CommunicationMethod.LEDStart
        // Return     : bool
        // Create     : 2010/xx/xx XX.XX
        // Update     :
        // Note       : LED点灯指示
        // Implements : 
        // Restriction: 
        // Occurrence :
        //*****************************************************************************
        public bool LEDStart(CommandArgs args)
        {
            if (!IsUsableController()) { return false; }

			// 送信データ作成
            uint errCode = m_ISafetyUnitOpeController.LEDStart(args.NetworkNo, args.StationNo, (uint)args.HeadIO);
            // On success LED_Executing is shown provisionally. Errors go through
            // ConvertCommuErrStatus, so 0x8805 shows LED_ExecError.
            args.LEDStatus = ConvertLEDStatus(errCode, true);
            args.ErrorCode = errCode;

            if (errCode == 0)
            {
                // Cleared before the read, so that an unwritten value maps to no LED state (None)
                // instead of an old one.
                uint status = 0;
                // ReadLEDStatus
                errCode = m_ISafetyUnitOpeController.ReadLEDStatus(args.NetworkNo, args.StationNo, (uint)args.HeadIO, ref status);
                args.LEDStatus = ConvertLEDStatus(errCode, status);
                args.ErrorCode = errCode;
            }

            return ShowErrorMessage(errCode);
        }

        //*****************************************************************************
        // Function   : CommunicationMethod.LEDStop
        // Return     : bool
        // Create     : 2010/xx/xx XX.XX
        // Update     :
        // Note       : LED点灯停止指示
        // Implements : 
        // Restriction: 
        // Occurrence :
        //*****************************************************************************
        public bool LEDStop(CommandArgs args)
        {
            if (!IsUsableController()) { return false; }

			// 送信データ作成
            uint errCode = m_ISafetyUnitOpeController.LEDStop(args.NetworkNo, args.StationNo, (uint)args.HeadIO);
            // On success LED_Stopping is shown until the re-read below replaces it.
            args.LEDStatus = ConvertLEDStatus(errCode, false);
            args.ErrorCode = errCode;

            if (errCode == 0)
            {
                uint status = 0;
                // ReadLEDStatus
                errCode = m_ISafetyUnitOpeController.ReadLEDStatus(args.NetworkNo, args.StationNo, (uint)args.HeadIO, ref status);
                args.LEDStatus = ConvertLEDStatus(errCode, status);
                args.ErrorCode = errCode;
            }

            // The result of the LED re-read decides the message when the stop command succeeded.
            return ShowErrorMessage(errCode);
        }

        //*****************************************************************************
        // Function   : CommunicationMethod.GetDuplexCPUInfo
        // Return     : bool
        // Create     : 2010/xx/xx XX.XX
        // Update     :
        // Note       : 二重化CPU情報取得
        // Implements : 
        // Restriction: 
        // Occurrence :
        //*****************************************************************************
        public bool GetDuplexCPUInfo(ref uint duplexMode, ref uint connSystem, ref uint connAffiliate)
        {
            // With no controller, the three ref values are returned exactly as the caller passed
            // them.
            if (!IsUsableController()) { return false; }

            // GetDuplexCPUInfoを呼び出す
            uint errCode = m_ISafetyUnitOpeController.GetDuplexCpuInfo(ref duplexMode, ref connSystem, ref connAffiliate);

            // The ref values hold whatever the controller wrote, even when the code leads to a
            // message and a false return.
            return ShowErrorMessage(errCode);
        }

        //*****************************************************************************
        // Function   : CommunicationMethod.GetSafetyMode
        // Return     : bool
        // Create     : 2010/xx/xx XX.XX
        // Update     :
        // Note       : 安全モード取得
        // Implements : 
        // Restriction: 
        // Occurrence :
        //*****************************************************************************
        public bool GetSafetyMode(ref int iMode)
        {
            if (!IsUsableController()) { return false; }

            // The controller's code is checked for cancellation before any message logic runs.
            uint errCode = m_ISafetyUnitOpeController.GetSafetyMode(ref iMode);
            // ユーザ許可がキャンセルされた場合は処理をスキップ
            if ((uint)eSafetyModeChangeResult.SafetyModeChangeUserAuthCancel == errCode)
            {
                // Cancellation returns false without calling ShowErrorMessage, so the user sees no
                // message box for it.
                return false;
            }

            return ShowErrorMessage(errCode);
        }

        //*****************************************************************************
        // Function   : CommunicationMethod.GetCpuSupportStatusForREX
        // Return     : bool
        // Create     : 2010/xx/xx XX.XX
        // Update     :
        // Note       : REXパラメータ対応確認
        // Implements : 
        // Restriction: 
        // Occurrence :
        //*****************************************************************************
        public bool GetCpuSupportStatusForREX(ref List<ushort> usWorkDeviceBuff)
        {
            // Same outcome as the other methods' early return, written with a single exit.
            bool bRet = true;

            if (!IsUsableController())
            {
                bRet = false;
            }
            else
            {
                // REXパラメータ対応確認関数を呼び出す
                uint errCode = m_ISafetyUnitOpeController.GetCpuSupportStatusForREX(ref usWorkDeviceBuff);
                // The list passed by ref is replaced or filled by the controller; the return value
                // only reflects the result code.
                bRet = ShowErrorMessage(errCode);
            }
            return bRet;
        }



        // ********************** Utility Method *************************
        // Controllerが利用可能かチェックする
        //
        private bool IsUsableController()
        {
            // A provider that leaves the field null makes this check fail, and the lookup is tried
            // again on the next call. Once a controller is set, it is kept for the object's
            // lifetime.
            if (m_ISafetyUnitOpeController == null)
                new ServiceProvider().ProvideService(out m_ISafetyUnitOpeController);

            return m_ISafetyUnitOpeController != null;
        }

        // ユニットステータスを画面表示用のステータスに変換する
        private UnitStatus ConvertUnitStatus(uint dwErrCode, uint dwStatus)
        {
            UnitStatus retStatus = UnitStatus.None;

            // エラーが発生していなければユニットステータスを変換する
            if (dwErrCode == 0)
            {
                // Only status values 1–4 are known. For example 4 gives UST_ResetWaitValid, while
                // 0 or 5 stay None.
                if (m_ESUnitStatusMap.ContainsKey(dwStatus)) retStatus = m_ESUnitStatusMap[dwStatus];
            }
            else
            {
                retStatus = this.ConvertCommuErrStatus(dwErrCode);
            }

            return retStatus;
        }

        // 有効化/無効化の場合のステータスへ変換する
        private UnitStatus ConvertUnitStatus(uint dwErrCode, bool bFuncValid)
        {
            UnitStatus retStatus = UnitStatus.None;

            // エラーが発生していなければユニットステータスを変換する
            if (dwErrCode == 0)
            {
                // After a successful enable or disable command the unit waits for a reset, so the
                // reset-wait state matching the command is shown.
                retStatus = bFuncValid ? UnitStatus.UST_ResetWaitValid : UnitStatus.UST_ResetWaitInvalid;
            }
            else
            {
                retStatus = this.ConvertCommuErrStatus(dwErrCode, bFuncValid);
            }

            return retStatus;
        }


        //LEDステータスを画面表示用のステータスに変換する
        private UnitStatus ConvertLEDStatus(uint dwErrCode, uint dwStatus)
        {
            UnitStatus retStatus = UnitStatus.None;

            // エラーが発生していなければユニットステータスを変換する
            if (dwErrCode == 0)
            {
                // Values 1, 2 and 3 all show LED_Stopping and only 4 shows LED_Executing; anything
                // else stays None.
                if (m_ESLedStatusMap.ContainsKey(dwStatus)) retStatus = m_ESLedStatusMap[dwStatus];
            }
            else
            {
                retStatus = this.ConvertCommuErrStatus(dwErrCode);
            }

            return retStatus;
        }

        // LED点灯停止指示の結果をLEDステータスへ変換する
        private UnitStatus ConvertLEDStatus(uint dwErrCode, bool bLEDStart)
        {
            UnitStatus retStatus = UnitStatus.None;

            // エラーが発生していなければユニットステータスを変換する
            if (dwErrCode == 0)
            {
                // The state is derived from the command that was sent, because no LED read has
                // happened yet.
                retStatus = bLEDStart ? UnitStatus.LED_Executing : UnitStatus.LED_Stopping;
            }
            else
            {
                retStatus = this.ConvertCommuErrStatus(dwErrCode);
            }

            return retStatus;
        }

        // ユニット通信エラーを、画面表示用のユニットステータスへ変換する
        private UnitStatus ConvertCommuErrStatus(uint dwErrCode, bool bFuncValid = false)
        {
            // StopError is the fallback for codes that match neither the error map nor the timeout
            // test below.
            UnitStatus retStatus = UnitStatus.StopError;
            // For example 0x01808801 reduces to 0x8801 and is found in the map as ERR_Compare.
            // Because the map is checked before the upper-half timeout test, the map wins for such
            // codes. A nonzero code whose low 16 bits are zero matches the 0x0000 entry and gives
            // None.
            uint dwNoControllerErrCode = (dwErrCode & 0xFFFFu);     // コントローラエラーコードをはずす

            if (m_ErrCodeMap.ContainsKey(dwNoControllerErrCode))
            {
                retStatus = m_ErrCodeMap[dwNoControllerErrCode].Item1;
                // Validation1/2にてbFuncValidの値によって、ステータスの値を分ける
                if (UnitStatus.ERR_Validation1 == retStatus)
                {
                    // The map stores only the Validation variant. The caller's flag picks the
                    // Invalidation variant for disable commands and for status reads, which pass
                    // false.
                    retStatus = bFuncValid ? UnitStatus.ERR_Validation1 : UnitStatus.ERR_Invalidation1;
                }
                else if (UnitStatus.ERR_Validation2 == retStatus)
                {
                    retStatus = bFuncValid ? UnitStatus.ERR_Validation2 : UnitStatus.ERR_Invalidation2;
                }
            }
            // タイムアウトかチェック
            else if (0x01800000u == (dwErrCode & 0xFFFF0000u))
            {
                // 警告マスクが付加された場合にタイムアウトが発生、画面を更新する以外の処理を行わない
                retStatus = UnitStatus.WAR_Timeout;
            }

            // Example: 0x01801234, if 0x1234 is not in the map, gives WAR_Timeout. 0x02001234
            // gives StopError.
            return retStatus;
        }

        // エラーが発生した場合に後続の処理を継続すべきかチェックする
        private bool IsContinueError(uint dwErrCode)
        {
            uint dwNoControllerErrCode = (dwErrCode & 0xFFFFu);     // コントローラエラーコードをはずす

            // Item2 is the continue flag, and every entry built in the constructor sets it to
            // true. So this is true exactly when the low 16 bits are a map key, and false for all
            // other codes, including 1 and timeouts.
            if (!m_ErrCodeMap.ContainsKey(dwNoControllerErrCode)) return false;
            else return m_ErrCodeMap[dwNoControllerErrCode].Item2;
        }

        // ユニット通信でエラーが発生した場合にメッセージ表示する
        private bool ShowErrorMessage(uint dwErrCode)
        {
            uint dwNoControllerErrCode = (dwErrCode & 0xFFFFu);
            // An unmapped code keeps both flags true and so takes the controller-text path below.
            bool bDisplayMsg = true;
            bool bDisplayErrMsgLogDlg = true;

            if (m_ErrCodeMap.ContainsKey(dwNoControllerErrCode))
            {
                // Item3 decides whether any message appears; Item4 chooses controller text over
                // the map's own string ID. Code 0 shows nothing and returns true. 0x8801 shows
                // WARN_UNIT_COMPARE and returns true.
                bDisplayMsg = m_ErrCodeMap[dwNoControllerErrCode].Item3;
                bDisplayErrMsgLogDlg = m_ErrCodeMap[dwNoControllerErrCode].Item4;
            }

            if (bDisplayMsg)
            {
                // ShowErrorMessage呼出単位により、表示メッセージ変更
                // 全体のエラーメッセージを取得する
                if (bDisplayErrMsgLogDlg)
                {
                    // The controller text is asked for only when the code is not 1, because &&
                    // stops early. Code 1, or a failed lookup, falls through to the generic
                    // TERMINATE message.
                    String szErrMsg = "";
                    
                    // ControllerStatus(0x00000001)の場合、表示するエラーメッセージはない。
                    if (1u != dwErrCode
                         && m_ISafetyUnitOpeController.GetErrorMessage(dwErrCode, ref szErrMsg))
                    {
                        MessageManager.Instance.ShowMessage(szErrMsg);
                    }
                    else
                    {
                        MessageManager.Instance.ShowMessage(GXW3StringID.TERMINATE);
                    }
                }
                else
                {
                    // Only mapped codes can reach this branch, because unmapped ones keep
                    // bDisplayErrMsgLogDlg true, so this lookup always finds its key.
                    MessageManager.Instance.ShowMessage(m_ErrCodeMap[dwNoControllerErrCode].Item5);
                }
            }

            // The return value does not depend on whether a message was shown. It is the map's
            // continue flag, so any unmapped code returns false.
            return IsContinueError(dwErrCode);
        }
    }
}
