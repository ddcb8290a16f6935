/*
 * Declares the contract for writing project data to the PLC. Settings such as the window handle,
 * range-write flag, symbolic-info mode, run-write batch, duplex status and boot bit are passed
 * through setters. PLCWrite returns a uint result and reports details through a PLCWriteResult
 * passed by ref. The other members are checks and queries around the write: memory area and drive
 * checks, file and label sizes, CRC comparison, duplicate POU detection, security-info checks and
 * slave-unit setting lists. They report through uint codes or bool, with further values in out and
 * ref parameters whose types are declared beside IPLCDataOperationDeleteController.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    using System;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using System.Collections.Generic;

    /// <summary>
    /// PLC書込Online動作クラス I/F
    /// </summary>
    public interface IPLCDataOperationWriteController : IService, IVersionable
    {
        /// <summary>
        /// ViewにHWNDを送る
        /// </summary>
        /// <param name="hWnd">Viewのハンドル値</param>
        void SetHWND(IntPtr hWnd);

        /// <summary>
        /// 部品データ書込み
        /// </summary>
        /// <param name="bRangeWriteFlg">区間書込フラグ</param>
        void SetRangeWriteFlg(bool bRangeWriteFlg);

        /// <summary>
        /// PLCデータの書込動作を行う
        /// </summary>
        /// <param name="result">PLC書込動作の詳細情報</param>
        /// <returns>正常終了までの間処理を完了しない</returns>
        uint PLCWrite(ref PLCWriteResult result);

        /// <summary>
        /// iAreaSize is an array, so the implementation works on the caller's own elements. The
        /// signature fixes no length.
        /// </summary>
        uint PLCWriteAreaCheck(int iDrive, int[] iAreaSize);

        void SetSymbolicInfoWriteMode(int iSymbolicInfoWriteMode);

        void SetCPUSupportRunWriteBatch(bool bRunWriteBatchOverWrite);

        /// <summary>
        /// デバイスラベルメモリ再配置（プログラムメモリ用）
        /// </summary>
        /// <description>
        /// <para>点数：0x1 以下にならないようにする。</para>
        /// </description>
        /// <param name="iDrive">ドライブNo2</param>
        /// <returns>処理結果</returns>
        uint PLCDriveMemoryArrange(int iDrive);

        /// <summary>
        /// プログラムメモリ 削除ファイル取得
        /// </summary>
        /// <param name="iDrive">ドライブNo2</param>
        /// <returns>処理結果</returns>
        /// <param name="iResult">メモリ不足となる場合は０、それ以外は１</param>
        uint PLCDriveDeleteFileGet(int iDrive, out int iResult);

        /// <summary>
        /// CPU状態を取得する
        /// </summary>
        /// <param name="lpnCPUStates">CPU状態</param>
        /// <returns>処理結果</returns>
        uint GetCpuStatus(out int lpnCPUStates);

        /// <summary>
        /// 接続先ポートスルー番号をIBIコンポーネントに設定する
        /// </summary>
        /// <param name="nSelectRmt">接続先ポートスルー番号</param>
        /// <returns>結果</returns>
        uint SetStatus(int nSelectRmt);

        /// <summary>
        /// Same signature as GetFileDataSize on the memory-card write controller.
        /// labelInitialDataList goes by ref next to the two out sizes.
        /// </summary>
        bool GetFileDataSize(int Kind, string szFileName, ulong ElementID, ref List<ulong> labelInitialDataList, int iCpuVerType, out ulong lFileSize, out ulong lProgramMemorySize);

        /// <summary>
        /// Label size and latch label size come back as two separate out values for the file given
        /// by Kind, name and ElementID.
        /// </summary>
        bool GetFileDataLabelSize(int Kind, string szFileName, ulong ElementID, out ulong lLabelSize, out ulong lLatchLabelSize);

        bool GetProgWriteStepFromProgramMidCode(ulong ElementID, out ulong ulProgWriteStep);

        bool StartRelatedfunction(int nFunctionNo);

        /// <summary>
        /// Unlike the read controller's GetCallCallerTree, the file is named here by ElementID.
        /// bUseUnCompileStructure is a ref flag that the call can change.
        /// </summary>
        bool GetCallCallerTree(bool bCheck, ushort usFileType, ulong ElementID, ref List<string> CallTreeList, ref bool bUseUnCompileStructure);

        /// <summary>
        /// プログラム部品管理情報に登録されていない物を削除
        /// </summary>
        /// <returns>実行結果</returns>
        bool DeleteOtherFile();

        void ClearConverDataFolder();

        /// <summary>
        /// ナビゲーションツールの実行結果取得（結果の違いからCPU有無　ドライブ有無が判る）
        /// </summary>
        /// <param name="uiErrorCode">ナビゲーションツール関数実行結果</param>
        /// <param name="szErrorMessage">ナビゲーションツールメッセージ</param>
        /// <returns>取得状態</returns>
        uint GetNaviErrorMessage(uint uiErrorCode, out string szErrorMessage);

        /// <summary>
        /// ナビゲーションツールエラーメッセージ表示バージョンへ移行
        /// </summary>
        /// <param name="uiErrorCode">ナビゲーションツール終了コード</param>
        uint ShowNaviErrorMessage(uint uiErrorCode);

        /// <summary>
        /// メモリコンバート登録先へ登録(登録数は不変のためコピー処理は行わない)
        /// </summary>
        /// <param name="ElementID">エレメントID</param>
        /// <param name="iCpuVerType">iCpuVerType(4:Ｆ 5:Ｒ)</param>
        /// <param name="ulPrgSize">ulPrgSize</param>
        /// <returns>取得状態</returns>
        bool ReadBinaryFromProgramMidCode(ulong ElementID,
                                                      int iCpuVerType,
                                                      out ulong ulPrgSize,
                                                      out ulong ulPrgOthreSize);

        /// <summary>
        /// This overload of the call above adds a header size and a source-info size as out values,
        /// on top of the program size and the other size.
        /// </summary>
        bool ReadBinaryFromProgramMidCode(ulong ElementID, int iCpuVerType, out ulong ulPrgSizeHeader, out ulong ulPrgSize, out ulong ulPrgOthreSize, out ulong ulSrcInfoSize);

        /// <summary>
        /// 書込み可否判定（メモリ量ベース）
        /// </summary>
        /// <param name="wWorkDeviceBuff">107デバイスメモリ内容</param>
        /// <returns>取得状態</returns>
        uint GetCpuSupportStatusForR(ref List<ushort> wWorkDeviceBuff);

        // ErrorString取得
        string GetErrorString();

        /// <summary>
        /// bBootOn is an output here; SetBoot below takes a flag of the same name as input.
        /// </summary>
        uint CheckBootRun(out bool bBootOn);

        /// <summary>
        /// ブート状態のStatusを保存する
        /// Statusの詳細については、GetSlaveUnitOperatingStatus関数

        /// のpnDataのStatus mapping の説明を参照してください
        /// </summary>
        /// <param name="bBootOn">如果需要Status中的Boot bit設定為1，設定true，否則設定false</param>
        void SetBoot(bool bBootOn);

        bool CreateCallerCalltreeFileSpecUpFlg(bool bSpecUpOn);

        /// <summary>
        /// The two overloads differ only in the extra out value ulParamNotExist. Both give the
        /// check outcome in bCheck and return a uint code.
        /// </summary>
        uint CheckDeviceLabelMemoryRange(out bool bCheck);
        uint CheckDeviceLabelMemoryRange(out bool bCheck, out ulong ulParamNotExist);

        /// <summary>
        /// 書き込み中ダイアログが表示完了した時に、自動的に終了するかどうを判定
        /// </summary>
        /// <returns>WriteリモートでPLCの書き込み中ダイアログが表示完了した時に、自動的に終了する場合はTRUE</returns>
        bool GetPLCProgressAutoClose();

        uint CheckBackupProgramCacheMemory();
        void InitializeFileDependInfo();
        uint GetProgressNum();
        bool GetSafetyParamterWriteCheck(out bool bCPU, out bool bUnit);

        /// <summary>
        /// QnUDVCPU用107デバイスREAD関数
        /// </summary>
        /// <param name="wWorkDeviceBuff">取得内容格納領域</param>
        /// <returns>取得結果</returns>
        uint GetWorkDevice107FromPLC(ref List<ushort> wWorkDeviceBuff);

        uint GetResetStatus(out ushort usResetStatus);

        bool CompleteAllRequests();
        /// <summary>
        /// CRCFileList goes by ref as a CRCCheckFileDataList, whose entries carry drive type, file
        /// type, name, ElementID and RunStep. The unit-parameter outcome comes back apart from
        /// bCheck.
        /// </summary>
        uint CheckRunWriteBeforeCRC(ref CRCCheckFileDataList CRCFileList, out bool bCheck, out bool bUnitParamCheck);

        /// <summary>
        /// Returns a ulong, wider than the uint result codes most members here return.
        /// </summary>
        ulong GetLastAppErrorCode();

        /// <summary>
        /// Both lists go by ref. Each DuplicatePouCheckResult pairs a project-side file type and
        /// name with a CPU-side file type and name for one POU name.
        /// </summary>
        uint CheckDuplicatePou(ref DuplicatePouDataList duplicatePouDataList, ref DuplicatePouCheckResultList checkResultList);

        /// <summary>
        /// ラベル初期化要求を行います。
        /// </summary>
        /// <param name="usInitMode">初期化する対象の種類(0:全部,1:変数,2:オープン中のプログラムファイルのラベル)</param>
        /// <param name="uiErrorCode">リターンコード</param>
        /// <returns>処理結果</returns>
        bool RequestLabelInitialization(ushort usInitMode, out uint uiErrorCode);

        bool IsBackupProgramCacheMemory();

        /// <summary>
        /// ユーザ認証のログオンダイアログを表示要求する
        /// </summary>
        /// <param name="bDuplexExeFlag">二重化認証有無</param>
        /// <param name="bForcingFlag">強制表示有無</param>
        uint ShowUserAuthLogonDlgToPLC(bool bDuplexExeFlag, bool bForcingFlag);

        bool GetLabelInitExist(ref List<ulong> labelInitialDataList);
        void UpdateDiffWriteChkBoxStatus(int iDiffWriteChkBoxStatus);

        void SaveProjectAfterPLCDataOperation();
        void CloseProgressDialog();
        /// <summary>
        /// The same three slave-unit list members appear on the delete and memory-card write
        /// controllers, selected by drive number and bSafety.
        /// </summary>
        uint GetSlaveUnitItemDataList(ref SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety);
        void ClearSlaveUnitItemDataList();
        void ChangeStateOfSlaveUnitItemDataList(ushort usDriveNo, List<int> numList, bool bSafety);

        void SetSlaveUnitSettingData(ushort usDriveNo, bool bSafety);

        /// <summary>
        /// The CRC comes back as an out ulong and the file type through pusESFileType. The file is
        /// identified by file type, drive type, name and ElementID together.
        /// </summary>
        uint GetFileDataCRCSourceInfo(ushort usFileType, ushort usDriveType, string szFileName, ulong ulElementID, out ulong pullCrc64, out ushort pusESFileType);

        void SetCabledCpuDuplexStatus(int iSystem);

        void SetConnectedCpuDuplexStatus(int iSystem);

        /// <summary>
        /// Maps int keys to ushort values; ClearUnitExtensionParamBaseKind below takes no
        /// arguments.
        /// </summary>
        void SetUnitExtensionParamBaseKind(Dictionary<int, ushort> UnitExtensionParamBaseKindList);
        /// <summary>
        ///   データベースノード情報クリア処理
        /// </summary>
        void ClearUnitExtensionParamBaseKind();

        /// <summary>
        /// レシピ設定書込みチェック
        /// </summary>
        /// <param name="writeTargetSettingNoList">書込対象設定NoList</param>
        /// <param name="bSFCSupport">CPUのSFC対応フラグ</param>
        /// <returns>true-正常応答、false-異常応答</returns>
        bool CheckRecordingSetting(List<int> writeTargetSettingNoList, bool bSFCSupport);

        /// <summary>
        /// CheckSecurityInfoUntargetFileWrite below has the same parameter list. Both return bool
        /// and report through the out flags bCanceled and bNoMessage.
        /// </summary>
        bool CheckSecurityInfoWrite(uint uiDriveNo, string szMemCardFolderPass, bool bConfirmMessageOn, out bool bCanceled, out bool bNoMessage);

        bool CheckSecurityInfoUntargetFileWrite(uint uiDriveNo, string szMemCardFolderPass, bool bConfirmMessageOn, out bool bCanceled, out bool bNoMessage);

        /// <summary>
        /// The start call takes no arguments and the end call takes an int mode; both return uint
        /// result codes.
        /// </summary>
        uint StartDesignatedDriveFileAccessExclusive();

        uint EndDesignatedDriveFileAccessExclusive(int lExclusiveEndMode);

        /// <summary>
        /// Setter paired by name with GetExecuteRunWriteBatchForRM2M below.
        /// </summary>
        void SetExecuteRunWriteBatchForRM2M(bool bExecuteRunWriteBatchForRM2M);

        bool GetExecuteRunWriteBatchForRM2M();

        /// <summary>
        /// Returns a long rather than a uint result code, for the file given by ElementID and name.
        /// </summary>
        long GetCalculationProfileSize(ulong ElementID, string szFileName);

        /// <summary>
        /// QnUDVCPU用REX107デバイスREAD関数
        /// </summary>
        /// <param name="wWorkDeviceBuff">取得内容格納領域</param>
        /// <returns>取得結果</returns>
        uint GetCpuSupportStatusForREX(ref List<ushort> wWorkDeviceBuff);
    }
}
