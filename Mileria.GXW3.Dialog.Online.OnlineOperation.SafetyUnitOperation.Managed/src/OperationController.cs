/*
 * Runs the safety unit operation dialogs and sends commands to the PC. Initialize reads the
 * project's PC type to set the SIL3 flag and loads the shared UnitDataManager. DoModal picks a
 * unit, using a selection dialog when more than one exists, and then opens the operation dialog.
 * SendCommand and SendUpdateCommandForAllUnits each create their own CommunicationMethod, reset
 * the targeted entries to a waiting state, and merge each reply back into the manager. The SIL3
 * flag is set only in Initialize and chooses the messages, checks and communication mode, so
 * Initialize has to run before the other methods.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// 生死監視ユニット操作ダイアログのコントローラ
    /// </summary>
    public class OperationController
    {
        /// <summary>
        /// ユニットデータ管理
        /// </summary>
        private UnitDataManager m_UnitDataMng = new UnitDataManager();

        /// <summary>
        /// SILモードか
        /// </summary>
        private bool m_bIsSIL3;

        /// <summary>
        /// PCフラグ情報で使用します。
        /// </summary>
        private const int PC_FLAG_MODE_SIL3 = 0x20;
        /// <summary>
        /// FunctionBit情報で使用します。
        /// </summary>
        private const ushort FUNCTIONBIT_IQR_SAFETY_IO_WORD             = 0x0001;      // IQR読み書き可能 (MODE WORD)
        /// <summary>
        /// Bit tested in the second function-bit word returned for SIL3 PCs; when set,
        /// CheckBeforeSendCommand treats the main CPU as an iQ-R safety CPU.
        /// </summary>
        private const ushort FUNCTIONBIT_IQR_SAFETY_IO_BIT_MASK_PATTERN = 0x0800;      // IQR読み書き可能 (MASK & PATTERN)
        private const ushort FUNCTIONBIT_BEFORE_EXP_SIZE                = 0x0008;      // FunctionBitの右詰め

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperationController()
        {
        }

        /// <summary>
        /// ユニットデータ管理の初期化処理を行います。
        /// </summary>
        public void Initialize()
        {
            // プロジェクト情報の取得
            var ep = new Mileria.GXW3.Entity.Managed.EntityProvider();
            // Only the first Project descendant supplies the PC type; if the lookup returns null,
            // m_bIsSIL3 keeps its default false.
            var root = ep.FindRoot("Project");
            var childs = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
            if (childs != null)
            {
                int pcType = (childs[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject).PCType;
                // Only bit 0x20 of the PC type is tested: a pcType of 0x21 gives 0x21 & 0x20 =
                // 0x20, which is SIL3, while 0x01 gives 0, which is not.
                m_bIsSIL3 = (PC_FLAG_MODE_SIL3 == (pcType & PC_FLAG_MODE_SIL3));
            }
            // 初期化処理
            m_UnitDataMng.Initialize(m_bIsSIL3);
        }

        /// <summary>
        /// 生死監視ユニット操作ダイアログが呼び出された時に
        /// 必要に応じて実装して下さい。 
        /// </summary>
        /// <returns></returns>
        public System.Windows.Forms.DialogResult DoModal()
        {
            // Starts as OK so that with exactly one unit the flow skips the selection dialog and
            // goes straight to the operation dialog.
            System.Windows.Forms.DialogResult Result = System.Windows.Forms.DialogResult.OK;

            // Used as is when exactly one unit exists; otherwise it is replaced by the unit chosen
            // in the selection dialog.
            UInt32 dwUnitNo = 1;

            // プロジェクト上でユニット情報を持っていない場合はメッセージを表示して終了する
            int iTargetSftUnitCount = m_UnitDataMng.GetTargetUnitCount();
            // With no units in the project a message is shown (its text depends on the SIL3 flag)
            // and Cancel keeps the operation dialog from opening.
            if (iTargetSftUnitCount == 0)
            {
                if (false == m_bIsSIL3)
                {
                    MessageManager.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_GXFW3_SAFETYUNITOPERATION_0002); //IDS_MSG_NO_SEC_CPU
                }
                else
                {
                    MessageManager.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_GXFW3_SAFETYUNITOPERATION_0007); // IDS_MSG_NO_SEC_R_CPU
                }
                Result = System.Windows.Forms.DialogResult.Cancel;
            }

            // ユニットが複数ある場合は、ユニット番号変更ダイアログを立ち上げて選択されたユニット番号を取得する
            else if (iTargetSftUnitCount != 1)
            {
                // The using block disposes the selection dialog only after SelectUnitNo has been
                // read.
                using (SelectDlg dlgSelect = new SelectDlg())
                {
                    // The selection dialog gets this controller so it can query the unit list
                    // through the forwarding methods below.
                    dlgSelect.Initialize(this);
                    Result = ShowDialog(dlgSelect);
                    if (System.Windows.Forms.DialogResult.OK == Result)
                    {
                        // Read only on OK; any other result skips the operation dialog and becomes
                        // the return value.
                        dwUnitNo = dlgSelect.SelectUnitNo;
                    }
                }
            }

            // 手動操作ダイアログを呼び出す
            if (System.Windows.Forms.DialogResult.OK == Result)
            {
                using (var dlgOpe = new MainOpeDlg())
                {
                    // The operation dialog gets this controller to call SendCommand and the status
                    // accessors for the chosen unit.
                    dlgOpe.Initialize(this ,dwUnitNo, m_bIsSIL3);
                    Result = ShowDialog(dlgOpe);
                }
            }
            // Cancel when there are no units or the selection was not OK; otherwise whatever the
            // operation dialog returned.
            return Result;
        }

        #region 内部呼び出し関数

        /// <summary>
        /// 確保しているユニット情報の数を返します。
        /// </summary>
        public int GetTargetUnitCount()
        {
            // These accessors forward to the shared UnitDataManager, so dialogs holding this
            // controller see the same status that SendCommand and SendUpdateCommandForAllUnits
            // update.
            return m_UnitDataMng.GetTargetUnitCount();
        }
        /// <summary>
        /// ユニット情報のリストを返します。
        /// </summary>
        public List<ListItem> GetUnitInfoList()
        {
            return m_UnitDataMng.GetUnitInfoList();
        }
        /// <summary>
        /// セキュリティCPUの型式文字列を取得する
        /// </summary>
        public String GetUnitInfoString(UInt32 dwUnitNo)
        {
            return m_UnitDataMng.GetUnitInfoString(dwUnitNo);
        }
        /// <summary>
        /// 指定されたセキュリティCPUが扱うアクセスインデックスリストを返します。
        /// </summary>
        /// <param name="dwUnitNo"> PCユニット番号</param>
        /// <returns>アクセスインデックスのリスト</returns>
        public List<int> GetSafetyCommuUnitAccessIndex(UInt32 dwUnitNo)
        {
            return m_UnitDataMng.GetSafetyCommuUnitAccessIndex(dwUnitNo);
        }
        /// <summary>
        /// 画面に表示する文字列を返します。
        /// </summary>
        /// <param name="dwUnitNo"> ユニット番号</param>
        /// <param name="iAcsIndex"> アクセスインデックス</param>
        /// <param name="iColType"> カラム位置 0:スロット 1:ネットワーク番号 2:局番 3:有無効状態 100:バージョン</param>
        public String GetShowString(UInt32 dwUnitNo, Int32 iAcsIndex, Int32 iColType)
        {
            // SendCommand uses column types 1, 2, 3 and 100 (network number, station number,
            // enable state, version) to fill each progress row.
            return m_UnitDataMng.GetShowString(dwUnitNo, iAcsIndex, iColType);
        }
        /// <summary>
        /// 状態を取得します。
        /// </summary>
        /// <param name="dwUnitNo"> ユニット番号</param>
        /// <param name="iAcsIndex"> アクセスインデックス</param>
        public UnitStatus GetStatus(UInt32 dwUnitNo, Int32 iAcsIndex)
        {
            return m_UnitDataMng.GetStatus(dwUnitNo, iAcsIndex);
        }
        /// <summary>
        /// すべての状態をWaitに設定します 
        /// </summary>
        /// <param name="dwUnitNo"> ユニット番号</param>
        public void ResetAllSafetyCommuUnitStatus(UInt32 dwUnitNo)
        {
            m_UnitDataMng.ResetAllSafetyCommuUnitStatus(dwUnitNo);
        }

        #endregion
        /// <summary>
        /// コマンドを送信する。
        /// </summary>
        /// <param name="command"></param>
        /// <param name="dwUnitNo">PCのユニット番号</param>
        /// <param name="SelectAcsIndexList">選択したセキュリティCPUのアクセスインデックスリスト</param>
        /// <param name="owner"></param>
        public bool SendCommand(CommandType command, UInt32 dwUnitNo, List<int> SelectAcsIndexList, System.Windows.Forms.Form owner)
        {
            // 前提となる
            CommunicationMethod Communication = new CommunicationMethod(m_bIsSIL3);

            // PCとの通信。PCユニットのユニットタイプ情報を更新する。確定した型式情報を用いてユニット情報を更新する。
            if (false == Communication.WhoAreYou())
            {
                // A failed WhoAreYou stops everything before the checks, the progress dialog or
                // any status reset.
                return false;
            }

            // 送信前チェック
            if (false == CheckBeforeSendCommand(command, Communication))
            {
                // A failed check returns before the progress dialog opens or any status changes;
                // messages, if any, come from the check itself.
                return false;
            }
            ProgressDlg dlgProgress = new ProgressDlg(m_bIsSIL3);
            // The progress range is 0 to the number of selected access indexes, matching the iWork
            // values passed to SetProgressData.
            dlgProgress.ShowWindow(owner, command, 0, SelectAcsIndexList.Count);

            // Maps each command to the status member that is reset and merged and to the
            // communication call run per index. Update covers all members, Valid and Invalid cover
            // unit status, and the LED commands cover LED status; indexing with a command not in
            // this table throws KeyNotFoundException.
            var dicCommandsProcess = new System.Collections.Generic.Dictionary<CommandType, System.Tuple<DataMngMember, Function>>
            {
                // 全ステータスをWaitに設定
                { CommandType.Update , new System.Tuple<DataMngMember, Function>(DataMngMember.All, Communication.ReadUnitStatus)},
                // 有効指令 有効状態 ⇒ 有効状態
                { CommandType.Valid , new System.Tuple<DataMngMember, Function>(DataMngMember.UnitStatus, Communication.Validation)},
                // 無効指令 無効状態 ⇒ 無効状態
                { CommandType.Invalid , new System.Tuple<DataMngMember, Function>(DataMngMember.UnitStatus, Communication.Invalidation)},
                // LED点灯開始
                { CommandType.LEDStart , new System.Tuple<DataMngMember, Function>(DataMngMember.LEDStatus, Communication.LEDStart)},
                // LED点灯停止
                { CommandType.LEDStop , new System.Tuple<DataMngMember, Function>(DataMngMember.LEDStatus, Communication.LEDStop)},
            };

            // 選択した状態をWaitに設定する
            m_UnitDataMng.ResetAtSafetyCommuUnitStatus(dwUnitNo, SelectAcsIndexList, dicCommandsProcess[command].Item1);

            // エラーコードの戻り値（セキュリティCPUが返したエラーをこのユニットだけで判定する）
            bool bRetErr = true;
            // 処理戻り値（Validateメソッド系はプロトコルを送っていないが、処理できたこと自体は返したい）
            bool bRetProc = true;

            // bRetErr tracks whether any device returned an error code; bRetProc tracks whether
            // processing may continue. Entries reached only after a break keep the waiting state
            // set above.
            for (int iWork = 0; iWork < SelectAcsIndexList.Count; iWork++)
            {
                // A true result from SetProgressData means the user aborted. The message is shown,
                // bRetProc is cleared so the completion prompt is skipped, and the loop stops
                // before this index is sent.
                if (
                    dlgProgress.SetProgressData(
                    iWork,
                    m_UnitDataMng.GetShowString(dwUnitNo,SelectAcsIndexList[iWork], 1), 
                    m_UnitDataMng.GetShowString(dwUnitNo, SelectAcsIndexList[iWork], 2),
                    m_UnitDataMng.GetShowString(dwUnitNo, SelectAcsIndexList[iWork], 3),
                    m_UnitDataMng.GetShowString(dwUnitNo, SelectAcsIndexList[iWork], 100)))
                {
                    // ユーザによる処理中断の場合は処理を中止する
                    MessageManager.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_MSG_STOP_PROCESS);
                    bRetProc = false;
                    break;
                }

                // コマンド引数作成
                CommandArgs CommandArg = new CommandArgs();
                // If command arguments cannot be built for this index, the loop stops without
                // sending anything for it; bRetErr stays unchanged.
                if (false == m_UnitDataMng.CreateCommandArgs(dwUnitNo, SelectAcsIndexList[iWork], command, ref CommandArg))
                {
                    // エラーが発生した楚時点でこのユニットは処理できない
                    bRetProc = false;
                    break;
                }

                // コマンドの実行。
                bRetProc = dicCommandsProcess[command].Item2(CommandArg);

                // 戻り値のMarge
                m_UnitDataMng.SetSafetyCommuUnitStatus(
                    dwUnitNo, 
                    SelectAcsIndexList[iWork], 
                    dicCommandsProcess[command].Item1,
                    CommandArg);

                // A device error code only affects the return value. For example, with three
                // indexes where only the second returns a nonzero code, all three are sent and
                // merged and the method returns false.
                if (CommandArg.ErrorCode != 0)
                {
                    // エラーコードはリターンにのみ反映する
                    bRetErr = false;
                }

                // The result is merged before this check, so the index whose call failed still
                // shows the returned status.
                if (!bRetProc)
                {
                    // 処理に失敗した場合はこのユニットの処理を中止する。
                    break;
                }
            }

            // The completion prompt appears only when every selected index was processed without
            // an abort or a failed call.
            if (bRetProc)
            {
                // 進捗表示が最後まで言ったときのみ、進捗閉じ確認ダイアログを表示する。
                dlgProgress.CompleteProgress();
            }

            // 進捗ダイアログが完了ボタンを押下した場合は操作ダイアログに戻る
            dlgProgress.Close();

            // Only device error codes decide the result, so a user abort or a failed argument
            // build with no error code still returns true.
            return bRetErr;
        }

        /// <summary>
        /// 指定したユニット番号に対して全アクセスインデックスコマンドを送信する。
        /// </summary>
        /// <param name="dwUnitNo">PCのユニット番号</param>
        public bool SendUpdateCommandForAllUnits(UInt32 dwUnitNo)
        {
            // 前提となる
            CommunicationMethod Communication = new CommunicationMethod(m_bIsSIL3);

            // Cleared on any device error code or exception; a failed argument build or a failed
            // call stops the loop but does not clear it.
            bool blRtn = true;

            // 指定したユニット番号が持っているアクセスインデックス情報
            List<int> SelectAcsIndexList = GetSafetyCommuUnitAccessIndex(dwUnitNo);

            // PCとの通信。PCユニットのユニットタイプ情報を更新する。確定した型式情報を用いてユニット情報を更新する。
            if (false == Communication.WhoAreYou())
            {
                // The access index list is fetched first, but nothing is reset unless WhoAreYou
                // and the Update check both pass.
                return false;
            }

            // 送信前チェック
            if (false == CheckBeforeSendCommand(CommandType.Update, Communication))
            {
                return false;
            }

            // 全ステータスをWaitに設定する
            m_UnitDataMng.ResetAtSafetyCommuUnitStatus(dwUnitNo, SelectAcsIndexList, DataMngMember.All);

            // プレゼン用（システム構成情報画面立ち上げ処理用）
            Mileria.GXW3.Standard.Managed.Progress progress = null;
            // The try/finally disposes the progress display even if a communication call or a
            // merge throws.
            try
            {
                // プレゼン用（システム構成情報画面立ち上げ処理用）新規生成
                progress = new Mileria.GXW3.Standard.Managed.Progress();
                // プレゼン用（システム構成情報画面立ち上げ処理用）表示開始
                string strComment = MessageManager.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_MSG_PROGRESS_UPDATE_ALL_SAFTY_UNITS);
                // The progress shown here is a loop-type indicator with no per-index rows and no
                // user abort, unlike the ProgressDlg used in SendCommand.
                progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.Loop, strComment);

                // Every access index of the unit is read with Update, and each reply is merged
                // into all status members.
                foreach (var iWork in SelectAcsIndexList)
                {
                    // コマンド引数作成
                    CommandArgs CommandArg = new CommandArgs();
                    // A failed argument build stops the loop; indexes after it keep the waiting
                    // state.
                    if (false == m_UnitDataMng.CreateCommandArgs(dwUnitNo, iWork, CommandType.Update, ref CommandArg))
                    {
                        // エラーが発生した場合にはこのユニットは処理できない
                        break;
                    }

                    // コマンド実行。
                    bool ret =  Communication.ReadUnitStatus(CommandArg);

                    // 戻り値のMarge
                    m_UnitDataMng.SetSafetyCommuUnitStatus(
                        dwUnitNo, iWork, DataMngMember.All, CommandArg);

                    if (CommandArg.ErrorCode != 0)
                    {
                        // エラーコードはリターンにのみ反映する
                        blRtn = false;
                    }

                    // The reply is merged before this check, so the failing index still shows the
                    // status returned by the device.
                    if (!ret)
                    {
                        // 処理に失敗した場合はこのユニットの処理を中止する。
                        break;
                    }
                }
            }
            catch
            {
                // Any exception swallowed here turns into a false return; the finally block still
                // disposes the progress display.
                blRtn = false;
            }
            finally
            {
                // プレゼン用（システム構成情報画面立ち上げ処理用）終了処理
                if (progress != null)
                {
                    progress.Dispose();
                    progress = null;
                }
            }

            return blRtn;
        }

        /// <summary>
        /// 生死監視ユニット操作ダイアログを表示します。
        /// </summary>
        /// <returns></returns>
        private System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Form dialog)
        {
            // The owner handle is the current process's main window handle.
            Mileria.GXW3.Standard.Managed.WindowHandle windowHandle = new Mileria.GXW3.Standard.Managed.WindowHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
            // Stays Cancel if the handle check below fails, in which case the dialog is never
            // shown.
            System.Windows.Forms.DialogResult returnDialogResult = System.Windows.Forms.DialogResult.Cancel;
            if (windowHandle != null)
            {
                if (windowHandle.Handle != null)
                {
                    returnDialogResult = dialog.ShowDialog(windowHandle);
                }
            }
            else
            {
                // 親ウィンドウのハンドルが取得できなかった場合は、プライマリディスプレイの中央に表示する
                dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // Fallback centring inside the working area: for a 1920x1040 area and a 400x300
                // dialog, Left = 960 - 200 = 760 and Top = 520 - 150 = 370.
                int iHeight = System.Windows.Forms.Screen.GetWorkingArea(dialog).Height;
                int iWidth = System.Windows.Forms.Screen.GetWorkingArea(dialog).Width;
                dialog.Left = iWidth / 2 - (dialog.Width / 2);
                dialog.Top = iHeight / 2 - (dialog.Height / 2);
                // Shown without an owner window.
                returnDialogResult = dialog.ShowDialog();
            }
            return returnDialogResult;
        }

        /// <summary>
        /// コマンド送信前のチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckBeforeSendCommand(CommandType command , CommunicationMethod communication)
        {
            // Each later check runs only while bRet is still true, so the first failure decides
            // the message shown and the result.
            var bRet = true;

            /* ユニット情報から取得できるCPU型番情報ではSIL2とSIL3の判定ができない。
             * SIL2とSIL3の判定をするには、PCの情報から直接取得するか、
             * プロジェクトに保存されているPCのCPU型式情報から取得する必要がある。
             */
            uint dwDuplexStatus = 0;
            uint dwCpuNo = 0;
            // Filled by GetDuplexCPUInfo on the non-SIL3 path; only dwCpuNo is tested.
            uint ReserveArea = 0;

            if (m_bIsSIL3)
            {
                var functionbits = new List<UInt16>();
                // If the query fails, false is returned without a message from this method.
                bRet = communication.GetCpuSupportStatusForREX(ref functionbits);
                if (bRet)
                {
                    bool bIsIQR = false;
                    // Needs at least two words: with functionbits {0x0001, 0x0801}, 0x0801 &
                    // 0x0800 = 0x0800, so the CPU counts as iQ-R; a single-word list always fails
                    // the check.
                    if (functionbits.Count > 1 &&
                        (functionbits[1] & FUNCTIONBIT_IQR_SAFETY_IO_BIT_MASK_PATTERN) != 0)
                    {
                        bIsIQR = true;
                    }
                    if (!bIsIQR)
                    {
                        // 主系CPUがSafetyCPUでない場合
                        MessageManager.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_GXFW3_SAFETYUNITOPERATION_0008); // IDS_MSG_OPE_CPU_IS_NOT_SEC_R_CPU
                        bRet = false;
                    }
                }
            }
            else
            {
                // On the non-SIL3 path the CPU must report CPU number 1 through GetDuplexCPUInfo;
                // a failed query returns false without a message.
                if (bRet && !communication.GetDuplexCPUInfo(ref dwDuplexStatus, ref dwCpuNo, ref ReserveArea))
                {
                    bRet = false;
                }

                // 診断動作節ではSafetyCPUでないとしてoperationコマンドを投げない。
                if (bRet && 1 != dwCpuNo)
                {
                    // Any CPU number other than 1 blocks the command and shows the "not a safety
                    // CPU" message.
                    MessageManager.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_GXFW3_SAFETYUNITOPERATION_0001); //IDS_MSG_OPE_CPU_IS_NOT_SEC_CPU
                    bRet = false;
                }


            }


            // Only Valid and Invalid also need the safety mode; Update and the LED commands skip
            // this step.
            if(CommandType.Invalid == command || CommandType.Valid == command)
            {
                int iMode = 0;
                if(bRet && !communication.GetSafetyMode(ref iMode))
                {
                    bRet = false;
                }

                // Going by the message chosen below, mode 1 is treated as RUN, and any other mode
                // blocks Valid or Invalid on both the SIL2 and SIL3 paths.
                if (bRet && 1 != iMode)
                {
                    // セキュリティCPUのモードがＲＵＮでない場合はSIL2、SIL3共通のメッセージIDを使用する
                    MessageManager.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_GXFW3_SAFETYUNITOPERATION_0003); // IDS_MSG_NOT_SEC_CPU_STS_RUN
                    bRet = false;
                }
            }
            // True only if every check that applies to this command passed.
            return bRet;
        }
    }
}
