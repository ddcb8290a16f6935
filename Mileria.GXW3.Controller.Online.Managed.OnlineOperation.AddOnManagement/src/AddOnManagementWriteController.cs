/*
 * Installs, uninstalls and enables or disables add-on files on a connected controller, working on
 * a list of UnitAddOnCommunicationInfo entries and setting each entry's Success flag. Each public
 * operation follows the same path: create the dnavi client, check the connection, run a private
 * per-file loop, and on failure replace the result with an error code read from the unit's CORR
 * file. The finally block then shows the navi error message and releases the client. Install and
 * state change run their loop inside ShowProgress, and a cancel flag set by the progress form's
 * CancelEvent stops the loop between entries. Enabled add-ons sit at the root path of the EtherCAT
 * add-on directory and disabled ones under "$disabled$", so toggling an add-on moves its file
 * between the two.
 */
using AddonInstallerLibrary;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// AddOn管理(書き込み)操作コントローラクラス
    /// </summary>
    public class AddOnManagementWriteController : AddOnManagementBaseController
    {
        #region Fields

        /// <summary>
        /// this.Disposed()が実行されたか
        /// </summary>
        private bool m_disposed;

        #endregion
        #region メソッド
        #region public

        /// <summary>
        /// AddOnのインストール
        /// </summary>
        /// <param name="dataInfoList">通信用情報が入ったList</param>
        /// <returns>エラーコード</returns>
        public virtual int InstallAddOn(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // iRet is the value returned to the caller; it may be replaced by a CORR error code,
            // by a lookup failure or by -1 from the catch.
            int iRet = (int)ResultCodeDefinition.Success;

            // Captured by the worker lambda, so finally can see the loop's own result even when
            // iRet has been replaced.
            int returnValue = (int)ResultCodeDefinition.Success;

            try
            {
                // タイトル名
                string szTitle = m_stringTable.GetString(StringID.IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_INSTALL);
                this.InitializardNaviVariables();

                if (!this.CreateDnaviClient())
                {
                    // This early return still passes through finally, which deletes the client
                    // only when both the communication service and the client are set.
                    return iRet;
                }

                //通信サーバーへの接続確認
                iRet = this.CheckConnect();        //サーバーへの質問
                if (iRet != (int)ResultCodeDefinition.Success)
                {
                    // Copying the failure into returnValue as well means the finally check on
                    // either variable shows the navi error message.
                    returnValue = iRet;
                    return returnValue;
                }

                // 進捗確認ウィンドウのスレッド起動
                iRet = this.ShowProgress(progressAdapter =>
                {
                    // AddOn 情報指定処理
                    // プログレス情報を初期化する
                    progressAdapter.Minimum = 0;
                    // One progress range covers the whole list, ProgressLoopNum steps per entry;
                    // with three entries the bar runs from 0 to three times ProgressLoopNum.
                    progressAdapter.Maximum = UnitAddOnCommunicationInfo.ProgressLoopNum * dataInfoList.Count;
                    progressAdapter.Title = szTitle;
                    // ProcessName starts empty; the progress form is passed to InstallFile along
                    // with the entry index i.
                    progressAdapter.ProcessName = string.Empty;
                },
                progressForm =>
                {
                    // AddOnインストール処理
                    returnValue = this.InstallFileList(progressForm, dataInfoList);

                    // プログレスバーを閉じる
                    progressForm.Enable = false;
                    // The form is disabled and hidden inside the worker, before ShowProgress
                    // returns its result into iRet.
                    progressForm.Hide();

                    return returnValue;
                }
                );

                // A cancel is returned as is, with no CORR lookup, though finally still runs and
                // checks iRet.
                if (iRet == (int)GXW3ResultCode.AddonTransferCancel)
                {
                    return iRet;
                }

                // インストールが失敗した場合は　CORR_Fileに保存されているエラーを返す
                if (iRet != (int)ResultCodeDefinition.Success)
                {
                    // Filled by GetCorrESError; it stays at Success when the unit reports no
                    // error, and iRet then keeps the loop's own failure code.
                    uint naviErrorCode = (uint)ResultCodeDefinition.Success;

                    // CORRファイルをUnitから取得し、取得したファイルのエラー数を取得
                    int result = this.GetUnitDiagnosticsDNavi().GetCorrESError(ref naviErrorCode);
                    if (result != (int)ResultCodeDefinition.Success)
                    {
                        // The lookup's own failure is returned instead; iRet still holds the
                        // earlier failure, so finally still reacts to it.
                        return result;
                    }

                    if (naviErrorCode != (uint)ResultCodeDefinition.Success)
                    {
                        // Convert.ToInt32 throws OverflowException for a uint above int.MaxValue;
                        // the catch below then turns the result into -1.
                        iRet = Convert.ToInt32(naviErrorCode);
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception from the string table, the connection, the progress window or the
                // CORR lookup ends as -1.
                iRet = -1;
            }
            finally
            {
                if ((iRet != (int)ResultCodeDefinition.Success) || (returnValue != (int)ResultCodeDefinition.Success))
                {
                    // A fresh Success-initialised code is passed by ref; ShowNaviErrorMessage runs
                    // for any failure, including a failed CORR lookup.
                    uint naviErrorCode = (uint)ResultCodeDefinition.Success;
                    this.GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref naviErrorCode);
                }

                if (this.m_objICommunicationService != null && this.m_DnaviClient != null)
                {
                    // m_iLoop is passed through unchanged to DeleteDnaviClient.
                    DeleteDnaviClient(this.m_iLoop);
                }
            }
            return iRet;
        }

        #endregion
        #region protected

        /// <summary>
        /// リソースを開放します。
        /// </summary>
        /// <param name="disposing">マネージドリソースを解放するかどうか。
        /// true の場合はマネージドリソースとアンマネージドリソースを解放します。
        /// false の場合はアンマネージドリソースのみ解放します。</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls reach base.Dispose only once for this
            // instance.
            if (!this.m_disposed)
            {
                this.m_disposed = true;
                base.Dispose(disposing);
            }
            return;
        }
        #endregion
        #region private

        /// <summary>
        /// AddOnのインストール
        /// </summary>
        /// <param name="progress">進捗確認の進捗クラス</param>
        /// <param name="dataInfoList">インストール対象AddOn情報リスト</param>
        /// <returns>エラーコード</returns>
        private int InstallFileList(AddOnProgressAdapterBase progress, List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Overwritten by every step; after the loop it holds the status of the step that broke
            // out, or of the last entry.
            int returnValue = (int)ResultCodeDefinition.Success;
            // ターゲットパス設定
            int iDirPathNum = (int)FileCommandService.TargetDirPathNum.EtherCatAddOnPath;
            // キャンセルかどうか
            bool IsCancel = false;

            // With a null progress no handler is attached and IsCancel stays false, so the loop
            // never cancels.
            if (progress != null)
            {
                // キャンセルボタンが押された際の処理
                progress.CancelEvent += (sender, e) =>
                {
                    // The handler only sets a flag; the loop reads it after finishing an entry, so
                    // the file being written is completed first.
                    IsCancel = true;
                };
            }

            // Each entry's files are named by the file-name part of PcFilePath under the root; a
            // PcFilePath ending in foo.dll gives "\foo.dll" and "$disabled$\foo.dll".
            for (int i = 0; i < dataInfoList.Count; i++)
            {
                // 失敗にしておく
                dataInfoList[i].Success = false;

                // コントローラー(空き領域)へのパス
                string fromCtrlPath = @"" + @"\" + Path.GetFileName(dataInfoList[i].PcFilePath);

                UInt16 operateNum = (UInt16)AddOnOperationTypeDefinition.Install;
                string addOnType = dataInfoList[i].AddOnType;
                string addOnName = dataInfoList[i].AddOnName;
                string addOnVersion = dataInfoList[i].Version;
                // The operation is registered before any file is touched; if registration fails
                // the loop stops and this and later entries are left unchanged on the unit.
                returnValue = AddonOperationEventRegistration(operateNum, addOnType, addOnName, addOnVersion);

                if (returnValue != (int)ResultCodeDefinition.Success)
                {
                    break;
                }

                // 既存のファィルが存在するか
                bool existFileValid = this.FoundFile(iDirPathNum, fromCtrlPath);
                // An enabled copy is deleted before the new file is written, and existFileValid
                // keeps whether it existed for the target choice below.
                if (existFileValid)
                {
                    // 削除
                    returnValue = this.UninstallFile(iDirPathNum, fromCtrlPath);
                    if (returnValue != (int)ResultCodeDefinition.Success)
                    {
                        break;
                    }
                }

                // 無効のファイルのパスを作る
                string disabledCtrlPath = @"$disabled$" + @"\" + Path.GetFileName(dataInfoList[i].PcFilePath);
                // 無効のファイルがあるか
                bool exitDisabledFile = this.FoundFile(iDirPathNum, disabledCtrlPath);
                // A disabled copy is deleted too, so at most one copy of the add-on remains after
                // installation.
                if (exitDisabledFile)
                {
                    // 削除
                    returnValue = this.UninstallFile(iDirPathNum, disabledCtrlPath);
                    if (returnValue != (int)ResultCodeDefinition.Success)
                    {
                        break;
                    }
                }

                // The new file keeps the old state: only enabled existed goes to the root, only
                // disabled goes to "$disabled$", both existed goes to the root, neither existed
                // goes to the root.
                if (!existFileValid)
                {
                    if (exitDisabledFile)
                    {
                        // 無効のファイルとしてインストールする
                        fromCtrlPath = disabledCtrlPath;
                    }
                }

                // InstallFile gets the progress adapter and the index i; a failure breaks the loop
                // with this entry's Success still false.
                returnValue = this.InstallFile(progress, dataInfoList[i], iDirPathNum, fromCtrlPath, i);
                if (returnValue != (int)ResultCodeDefinition.Success)
                {
                    break;
                }

                // ファイルをインストールできたか確認
                existFileValid = this.FoundFile(iDirPathNum, fromCtrlPath);
                // Success is set from a fresh FoundFile check on the unit, not from InstallFile's
                // return value.
                if (existFileValid)
                {
                    // 成功
                    dataInfoList[i].Success = true;
                }
                else
                {
                    // 失敗
                    dataInfoList[i].Success = false;
                }

                // キャンセルが押された場合
                if (IsCancel)
                {
                    // A cancel during the last entry does not break, so that entry's own result is
                    // returned instead of AddonTransferCancel.
                    if (i != dataInfoList.Count - 1)
                    {
                        // 最後の返却値がGXW3ResultCode.AddonTransferCancelになっていないからここで設定をする
                        returnValue = (int)GXW3ResultCode.AddonTransferCancel;
                        break;
                    }
                }
            }
            // An empty list returns Success without touching the unit.
            return returnValue;
        }

        /// <summary>
        /// AddOnのアンインストール
        /// </summary>
        /// <param name="dataInfoList">通信用情報が入ったList</param>
        /// <returns>エラーコード</returns>
        public virtual int UninstallAddOn(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Unlike install and state change, this path shows no progress window and finally
            // checks only iRet.
            int iRet = (int)ResultCodeDefinition.Success;

            try
            {
                // As in InstallAddOn, this early return still runs finally.
                if (!this.CreateDnaviClient())
                {
                    return iRet;
                }

                //通信サーバーへの接続確認
                iRet = this.CheckConnect();        //サーバーへの質問
                if (iRet != (int)ResultCodeDefinition.Success)
                {
                    return iRet;
                }

                // AddOnのアンストール処理
                iRet = this.UninstallFileList(dataInfoList);
                // UninstallFileList never produces AddonTransferCancel itself, since it has no
                // cancel handling.
                if (iRet == (int)GXW3ResultCode.AddonTransferCancel)
                {
                    return iRet;
                }

                // アンストールが失敗した場合は　CORR_Fileに保存されているエラーを返す
                if (iRet != (int)ResultCodeDefinition.Success)
                {
                    // Same CORR-file lookup as in InstallAddOn; an overflowing uint code again
                    // ends as -1 in the catch.
                    uint naviErrorCode = (uint)ResultCodeDefinition.Success;

                    // CORRファイルをUnitから取得
                    int result = this.GetUnitDiagnosticsDNavi().GetCorrESError(ref naviErrorCode);
                    if (result != (int)ResultCodeDefinition.Success)
                    {
                        // iRet still holds the uninstall failure, so finally shows the navi error
                        // message.
                        return result;
                    }

                    if (naviErrorCode != (uint)ResultCodeDefinition.Success)
                    {
                        iRet = Convert.ToInt32(naviErrorCode);
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception becomes -1, which finally compares with Success before showing the
                // message.
                iRet = -1;
            }
            finally
            {
                if (iRet != (int)ResultCodeDefinition.Success)
                {
                    uint naviErrorCode = (uint)ResultCodeDefinition.Success;
                    this.GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref naviErrorCode);
                }

                // The client is released on every path, success or failure, when both objects
                // exist.
                if (this.m_objICommunicationService != null && this.m_DnaviClient != null)
                {
                    DeleteDnaviClient(this.m_iLoop);
                }
            }
            return iRet;
        }

        /// <summary>
        /// AddOnのアンインストール
        /// </summary>
        /// <param name="dataInfoList">アンインストール対象AddOn情報リスト</param>
        /// <returns>エラーコード</returns>
        private int UninstallFileList(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Unlike the install loop this one never breaks; each entry overwrites returnValue, so
            // the last entry's status is returned.
            int returnValue = (int)ResultCodeDefinition.Success;
            // ターゲットパス設定
            int iDirPathNum = (int)FileCommandService.TargetDirPathNum.EtherCatAddOnPath;
            // ターゲットが見つかったかどうか
            bool isFoundTarget = false;

            // File names come from UnitFilePath here, not PcFilePath; a UnitFilePath ending in
            // foo.dll gives "\foo.dll" and "$disabled$\foo.dll".
            foreach (UnitAddOnCommunicationInfo dataInfo in dataInfoList)
            {
                // 失敗にしておく
                dataInfo.Success = false;
                // Reset per entry so a file found for an earlier entry does not mark this one as
                // found.
                isFoundTarget = false;

                // コントローラー有効のファイルパス
                string fromCtrlPath = @"" + @"\" + Path.GetFileName(dataInfo.UnitFilePath);
                // コントローラー無効のファイルパス
                string fromDisableCtrlPath = @"$disabled$" + @"\" + Path.GetFileName(dataInfo.UnitFilePath);

                UInt16 operateNum = (UInt16)AddOnOperationTypeDefinition.Uninstall;
                string addOnType = dataInfo.AddOnType;
                string addOnName = dataInfo.AddOnName;
                string addOnVersion = dataInfo.Version;
                // If registration fails, nothing is deleted for this entry, Success stays false
                // and the loop moves on with the failure in returnValue.
                returnValue = AddonOperationEventRegistration(operateNum, addOnType, addOnName, addOnVersion);
                if (returnValue == (int)ResultCodeDefinition.Success)
                {
                    // 有効のファイルがあるか
                    if (this.FoundFile(iDirPathNum, fromCtrlPath))
                    {
                        // The enabled copy is deleted first; a failure skips the disabled-copy
                        // check and leaves Success false.
                        returnValue = (this.UninstallFile(iDirPathNum, fromCtrlPath));
                        if (returnValue != (int)ResultCodeDefinition.Success)
                        {
                            continue;
                        }
                        // ターゲットが見つかった
                        isFoundTarget = true;
                    }

                    // 無効のファイルがあるか
                    if (this.FoundFile(iDirPathNum, fromDisableCtrlPath))
                    {
                        // Both copies are removed when both exist, and either one alone counts as
                        // finding the target.
                        returnValue = (this.UninstallFile(iDirPathNum, fromDisableCtrlPath));
                        if (returnValue != (int)ResultCodeDefinition.Success)
                        {
                            continue;
                        }
                        // ターゲットが見つかった
                        isFoundTarget = true;
                    }

                    // ターゲットが存在しない
                    if (!isFoundTarget)
                    {
                        // Neither file existed, so the entry fails with AddonTargetFileProhibited
                        // while the loop goes on.
                        returnValue = (int)GXW3ResultCode.AddonTargetFileProhibited;
                    }
                    else
                    {
                        // 成功
                        dataInfo.Success = true;
                    }
                }
            }

            // If the first entry fails and the second succeeds, Success is returned; per-entry
            // results live only in each Success flag.
            return returnValue;
        }

        /// <summary>
        /// AddOnの有効、無効の切替
        /// </summary>
        /// <param name="dataInfoList">通信用情報が入ったList</param>
        /// <returns>エラーコード</returns>
        public virtual int ChangeAddOnState(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Mirrors InstallAddOn, with the VALID progress title and MoveFileList as the worker.
            int iRet = (int)ResultCodeDefinition.Success;

            // As in InstallAddOn, captured by the worker so finally sees MoveFileList's result.
            int returnValue = (int)ResultCodeDefinition.Success;

            try
            {
                // タイトル名
                string szTitle = m_stringTable.GetString(StringID.IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_VALID);
                this.InitializardNaviVariables();

                if (!this.CreateDnaviClient())
                {
                    // This early return still runs finally.
                    return iRet;
                }

                //通信サーバーへの接続確認
                iRet = this.CheckConnect();        //サーバーへの質問
                if (iRet != (int)ResultCodeDefinition.Success)
                {
                    // The connection failure stays in iRet only, which finally already checks.
                    return iRet;
                }

                // 進捗確認ウィンドウのスレッド起動
                iRet = this.ShowProgress(progressAdapter =>
                {
                    // AddOn 情報指定処理
                    // プログレス情報を初期化する
                    progressAdapter.Minimum = 0;
                    // Same range rule as install: ProgressLoopNum steps for each entry.
                    progressAdapter.Maximum = UnitAddOnCommunicationInfo.ProgressLoopNum * dataInfoList.Count;
                    progressAdapter.Title = szTitle;
                    progressAdapter.ProcessName = string.Empty;
                },
                progressForm =>
                {
                    // 有効、無効の切替処理
                    returnValue = this.MoveFileList(progressForm, dataInfoList);

                    // プログレスバーを閉じる
                    progressForm.Enable = false;
                    // Hidden before ShowProgress returns, as in InstallAddOn.
                    progressForm.Hide();

                    return returnValue;
                }
                );

                // A cancel from MoveFileList skips the CORR lookup.
                if (iRet == (int)GXW3ResultCode.AddonTransferCancel)
                {
                    return iRet;
                }

                // 切替が失敗した場合は　CORR_Fileに保存されているエラーを返す
                if (iRet != (int)ResultCodeDefinition.Success)
                {
                    // Same CORR lookup as install and uninstall; a non-zero code replaces iRet.
                    uint naviErrorCode = (uint)ResultCodeDefinition.Success;

                    // CORRファイルをUnitから取得
                    int result = this.GetUnitDiagnosticsDNavi().GetCorrESError(ref naviErrorCode);
                    if (result != (int)ResultCodeDefinition.Success)
                    {
                        // The lookup error is returned, while iRet keeps the earlier failure for
                        // finally.
                        return result;
                    }

                    if (naviErrorCode != (uint)ResultCodeDefinition.Success)
                    {
                        iRet = Convert.ToInt32(naviErrorCode);
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception here, including an overflowing Convert.ToInt32, ends as -1.
                iRet = -1;
            }
            finally
            {
                if ((iRet != (int)ResultCodeDefinition.Success) || (returnValue != (int)ResultCodeDefinition.Success))
                {
                    uint naviErrorCode = (uint)ResultCodeDefinition.Success;
                    // Shown when either the overall or the worker's result failed.
                    this.GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref naviErrorCode);
                }

                if (this.m_objICommunicationService != null && this.m_DnaviClient != null)
                {
                    // The client is released even when an exception was caught.
                    DeleteDnaviClient(this.m_iLoop);
                }
            }
            return iRet;
        }

        /// <summary>
        /// AddOnの有効、無効の切替
        /// </summary>
        /// <param name="progress">進捗確認の進捗クラス</param>
        /// <param name="dataInfoList">変更対象AddOn情報リスト</param>
        /// <returns>エラーコード</returns>
        protected int MoveFileList(AddOnProgressAdapterBase progress, List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Like UninstallFileList, a failing entry uses continue, so only the last processed
            // entry's status is returned.
            int returnValue = (int)ResultCodeDefinition.Success;
            // ターゲットパス設定
            int iDirPathNum = (int)FileCommandService.TargetDirPathNum.EtherCatAddOnPath;
            // キャンセルかどうか
            bool IsCancel = false;

            // As in InstallFileList, without a progress adapter no cancel is possible.
            if (progress != null)
            {
                // キャンセルボタンが押された際の処理
                progress.CancelEvent += (sender, e) =>
                {
                    IsCancel = true;
                };
            }

            // Each entry is moved in five steps: check the source, read it, delete any copy at the
            // destination, upload the destination, delete the source.
            for (int i = 0; i < dataInfoList.Count; i++)
            {
                // 失敗にしておく
                dataInfoList[i].Success = false;

                // コントローラー(インストール済みAddOn格納ファイルパス)へのパス
                string fromCtrlPath = @"\";
                // コントローラー(無効のインストール済みAddOn格納ファイルパス)へのパス
                string toCtrlPath = @"\";
                // Valid chooses the direction of the move: true moves the file out of "$disabled$"
                // to the root, false moves it into "$disabled$".
                if (dataInfoList[i].Valid)
                {
                    // Valid 有効 DisableValid 無効
                    fromCtrlPath = @"$disabled$\";
                    toCtrlPath = @"\";
                }
                else
                {
                    // Valid 無効 DisableValid 有効
                    fromCtrlPath = @"\";
                    // Both branches overwrite the "\" initial values, so the directory prefixes
                    // are set only here.
                    toCtrlPath = @"$disabled$\";
                }

                // ファイル名
                string m_PcPath = Path.GetFileName(dataInfoList[i].UnitFilePath);

                // With Valid true and a UnitFilePath ending in foo.dll, the move goes from
                // "$disabled$\foo.dll" to "\foo.dll".
                string addOnFromCtrlPath = fromCtrlPath + m_PcPath;

                // コントローラー(空き領域)へのパス
                string addOnToCtrlPath = toCtrlPath + m_PcPath;

                // The DisableValid initial value is always overwritten; the registered type
                // follows Install, not Valid, so the two flags are read separately.
                UInt16 operateNum = (UInt16)AddOnOperationTypeDefinition.DisableValid;
                if (dataInfoList[i].Install)
                {
                    operateNum = (UInt16)AddOnOperationTypeDefinition.Valid;
                }
                else
                {
                    operateNum = (UInt16)AddOnOperationTypeDefinition.Disable;
                }

                string addOnType = dataInfoList[i].AddOnType;
                string addOnName = dataInfoList[i].AddOnName;
                string addOnVersion = dataInfoList[i].Version;
                // Registration failure skips the entry entirely, including the cancel check at the
                // end of this branch.
                returnValue = AddonOperationEventRegistration(operateNum, addOnType, addOnName, addOnVersion);
                if (returnValue == (int)ResultCodeDefinition.Success)
                {
                    // まず、移動元にファイルを探す
                    if (!this.FoundFile(iDirPathNum, addOnFromCtrlPath))
                    {
                        // A missing source fails the entry with AddonTargetFileProhibited and
                        // moves on to the next entry.
                        returnValue = (int)GXW3ResultCode.AddonTargetFileProhibited;
                        dataInfoList[i].Success = false;
                        continue;
                    }

                    // The source is read with a null progress, so only the upload below reports to
                    // the progress form.
                    returnValue = this.ReadFile(null, dataInfoList[i], iDirPathNum, addOnFromCtrlPath, i);
                    if (returnValue != (int)ResultCodeDefinition.Success)
                    {
                        dataInfoList[i].Success = false;
                        continue;
                    }

                    // ターゲットファイルが存在するか
                    if (this.FoundFile(iDirPathNum, addOnToCtrlPath))
                    {
                        // An existing destination copy is deleted first so the upload does not
                        // meet an existing file.
                        returnValue = (this.UninstallFile(iDirPathNum, addOnToCtrlPath));
                        if (returnValue != (int)ResultCodeDefinition.Success)
                        {
                            dataInfoList[i].Success = false;
                            continue;
                        }
                    }

                    // 移動先へファイルをアップロード
                    returnValue = this.InstallFile(progress, dataInfoList[i], iDirPathNum, addOnToCtrlPath, i);
                    // The upload comes before the source is deleted, so a failed upload leaves the
                    // source file in place.
                    if (returnValue != (int)ResultCodeDefinition.Success)
                    {
                        dataInfoList[i].Success = false;
                        continue;
                    }

                    // 移動元のファイルを削除
                    returnValue = this.UninstallFile(iDirPathNum, addOnFromCtrlPath);
                    // If deleting the source fails, the destination copy stays and the entry is
                    // still marked failed.
                    if (returnValue != (int)ResultCodeDefinition.Success)
                    {
                        dataInfoList[i].Success = false;
                        continue;
                    }

                    // ターゲットファイルが移動できたか確認
                    if (this.FoundFile(iDirPathNum, addOnToCtrlPath))
                    {
                        // Success depends on a fresh check that the destination now exists.
                        dataInfoList[i].Success = true;
                    }
                    else
                    {
                        dataInfoList[i].Success = false;
                    }

                    // キャンセルが押された場合
                    if (IsCancel)
                    {
                        // As in InstallFileList, cancel during the last entry returns that entry's
                        // result; a continue above skips this check for that entry.
                        if (i != dataInfoList.Count - 1)
                        {
                            // 最後の返却値がGXW3ResultCode.AddonTransferCancelになっていないからここで設定をする
                            returnValue = (int)GXW3ResultCode.AddonTransferCancel;
                            break;
                        }
                    }
                }
            }
            // An empty list returns Success.
            return returnValue;
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Typed GXW3StringID constants for m_stringTable.GetString; this file looks up the install and
    /// state-change progress titles from it.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// IDS_DIALOG_FONT_SIZE
        /// </summary>
        public const GXW3StringID IDS_DIALOG_FONT_SIZE = (GXW3StringID)200001;
        /// <summary>
        /// IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_INSTALL
        /// </summary>
        public const GXW3StringID IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_INSTALL = (GXW3StringID)2000410;
        /// <summary>
        /// IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_VERIFY
        /// </summary>
        public const GXW3StringID IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_VERIFY = (GXW3StringID)2000411;
        /// <summary>
        /// IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_VALID
        /// </summary>
        public const GXW3StringID IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_VALID = (GXW3StringID)2000412;
        /// <summary>
        /// IDS_CONTROLLER_AOMANAGE_PROGRESS_CANCELBUTTON
        /// </summary>
        public const GXW3StringID IDS_CONTROLLER_AOMANAGE_PROGRESS_CANCELBUTTON = (GXW3StringID)2000413;
        /// <summary>
        /// IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_UNINSTALL
        /// </summary>
        public const GXW3StringID IDS_CONTROLLER_AOMANAGE_PROGRESS_TITLE_UNINSTALL = (GXW3StringID)2000417;

        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_UNKNOWN_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_UNKNOWN_ERR =
                                                                (GXW3StringID)3000101;
        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_OPEN_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_OPEN_ERR =
                                                                (GXW3StringID)3000102;
        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_FRAMEWORK_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_FRAMEWORK_ERR =
                                                                (GXW3StringID)3000103;
        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_NOT_FOUND_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_NOT_FOUND_ERR =
                                                                (GXW3StringID)3000104;
        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_OPEN_TOOL
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_OPEN_TOOL =
                                                                (GXW3StringID)3000108;
        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_VERSION_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_VERSION_ERR =
                                                                (GXW3StringID)3000109;
        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_UNKNOWN_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_UNKNOWN_ERR2 =
                                                                (GXW3StringID)3000111;
        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_VERSION_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_VERSION_ERR2 =
                                                                (GXW3StringID)3000112;
        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_VERSION_ERR3
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_VERSION_ERR3 =
                                                                (GXW3StringID)3000113;
        /// <summary>
        /// IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_VERSION_ERR4
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CONTROLLER_AOMANAGE_APP_CHECK_VERSION_ERR4 =
                                                                (GXW3StringID)3000114;

        /// <summary>
        /// IDS_MESSAGEBOX_TITLE
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_TITLE = (GXW3StringID)3000001;
    }
}
