using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// 冗長コントロールインターフェース
    /// </summary>
    [ComVisible(true),Guid("97874B92-F14C-4e89-A9D1-0EBC8C8C4B62")]
    public interface IRedundantController : IService
    {

        /// <summary>
        /// IRedundantController Function
        ///<br />利用可能GX Works3バージョン:1.000Q～
        /// </summary>
	    /// <param name="lGroupID">[In]所属する接続数グループ番号</param>
        /// <param name="lCnctID">[In]接続情報ID</param>
        void SetInitialParameter(int lGroupID, int lCnctID);

        /// <summary>
        /// Connect先CPU切替え
        /// </summary>
	    /// <param name="lTarget">[In]切替え先</param>
        /// <param name="lSystem">[In]多重系統ブロック番号(0～3)</param>
        /// <returns>処理結果</returns>
        uint ChangeConnectCpu(int lTarget, int lSystem);

        /// <summary>
        /// 多重系CPUモジュール情報を取得する
	    /// <param name="lplMode">[OUT]動作モード</param>
	    /// <param name="lplSystem">[OUT]系統</param>
        /// <param name="lplAffiliate">[OUT]号機</param>
        /// </summary>
        /// <returns>処理結果</returns>
        uint GetDuplexCpuInfo(ref int lplMode, ref int lplSystem, ref int lplAffiliate);

        /// <summary>
        /// フォルダ操作
        /// </summary>
	    /// <param name="nDriveNo">[In]ドライブ番号</param>
	    /// <param name="szCreateFolderPass">[In]作成パス</param>
	    /// <param name="szRemoveFolderPass">[In]削除パス</param>
        /// <param name="nOperation">[In]操作種別</param>
        /// <returns>処理結果</returns>
        uint FolderOperation(int nDriveNo,string szCreateFolderPass,string szRemoveFolderPass,int nOperation);

        /// <summary>
        /// プロジェクトの冗長CPUを判定する
        /// </summary>
        /// <param name="bMsgShow">[In]true:メッセージボックスを表示、false:メッセージボックスを表示しない</param>
	    /// <param name="lplRet">[OUT]判定結果</param>
	    /// 0:冗長CPUプロジェクト
		/// 1:非冗長CPUプロジェクト
        /// <returns>判定結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckDuplexPrjCpu([MarshalAs(UnmanagedType.U1)] bool bMsgShow, ref int lplRet);

        /// <summary>
        /// 冗長かどうかを判定する
        /// </summary>
        /// <param name="bMsgShow">[In]true:メッセージボックスを表示、false:メッセージボックスを表示しない</param>
	    /// <param name="lplRet">
	    /// <br />[OUT]0:冗長CPUシステム
		/// <br />1:非冗長
		/// <br />2:接続ターゲットがサポートしていない
		/// <br />※SetInitialParameterが実行されていない場合は、2が返る
		/// </param>
        /// <returns>判定結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsDuplex([MarshalAs(UnmanagedType.U1)] bool bMsgShow, ref int lplRet);

        /// <summary>
        /// Cabled CPU情報を取得する
	    /// <br />すげ替え時の検索対象はi=n(n:0～イニシャライズで取得したI/Oポイント数)となる
        /// </summary>
	    /// <param name="lplMode">[OUT]動作モード</param>
	    /// <param name="lplSystem">[OUT]系統</param>
        /// <param name="lplAffiliate">[OUT]号機</param>
        /// <returns>処理結果</returns>
        uint GetCabledCpuInfo(ref int lplMode, ref int lplSystem, ref int lplAffiliate);

        /// <summary>
        /// 冗長CPUプロジェクトか判定する
        /// </summary>
        /// <returns>判定結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsDuplexProject();

        /// <summary>
        /// 相手CPU（予備系）モジュールに接続可能か判定する
        /// </summary>
        /// <returns>判定結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ConnectOtherCPU();

        /// <summary>
        /// Connect先ターゲット設定のCabled側へすげ替える　または 冗長→非冗長
        /// </summary>
        /// <returns>処理結果</returns>
        uint ChangeCabledCpu();

        /// <summary>
        /// Cabled側すげ替え焼き戻し　または 非冗長に戻す
        /// <br />ActiveXの「冗長かどうか判定する」で冗長に戻したかどうか判定してください。
        /// </summary>
        /// <returns>処理結果</returns>
        uint RestoreConnectCpu();

        /// <summary>
        /// 入れ替え
        /// </summary>
        /// <param name="bPushConnectionData">[In]SD/SDRAMカードアクセス時のメッセージを表示する場合はtrue</param>
        /// <returns>処理結果</returns>
        uint ReplaceConnectCpu([MarshalAs(UnmanagedType.U1)] bool bPushConnectionData);

        /// <summary>
        /// CPUの状態取得（冗長時専用）
        /// </summary>
	    /// <param name="lpwMasterStatus">親機状態</param>
	    /// <param name="lpwSubStatus">予備機状態</param>
        /// <returns>状態</returns>
        uint GetCpuStatusDuplex(ref ushort lpwMasterStatus, ref ushort lpwSubStatus);

        /// <summary>
        /// 常置か予備機かを取得
        /// </summary>
	    /// <param name="lpusRetStat">取得した状態</param>
	    /// <param name="lPathTarget">[In]使用するターゲット情報(TRUE:常置 FALSE:予備機)</param>
        /// <returns>状態</returns>
        uint GetCpuStatusDuplexEither(ref ushort lpusRetStat, int lPathTarget);

        /// <summary>
        /// CPUの状態設定(冗長のみ)
        /// </summary>
	    /// <param name="wSelectRmt">0:両CPU同時リモートラン異常、1:片系のみリモートラン</param>
	    /// <param name="lpbDuplexExeFlag">[OUT]RUN可能か否か(TRUE:可能 FALSE:不可)</param>
	    /// <param name="lplExeTarget">[OUT]Execを行う対象（エラーステータスが返ったCPU側へ実行）</param>
        /// <returns>状態</returns>
        uint SetCpuStatusDuplex(ushort wSelectRmt, ref bool lpbDuplexExeFlag, ref int lplExeTarget);

        /// <summary>
        /// 冗長フラグ設定
        /// </summary>
	    /// <param name="bDuplexFlg">[In]フラグ</param>
        void SetDuplexFlg([MarshalAs(UnmanagedType.U1)] bool bDuplexFlg);

        /// <summary>
        /// 冗長フラグ取得
        /// </summary>
	    /// <param name="lpbDuplexFlg">[OUT]フラグ</param>
        /// <returns>処理結果</returns>
        uint GetDuplexFlg(ref bool lpbDuplexFlg);

        /// <summary>
        /// Connection data goes out and back through the same ref struct, so a caller can read it,
        /// keep it, and later hand it back to restore the connection target.
        /// </summary>
        uint GetConnectionData(ref ST_BACKUP_CNCTDATA stCnctData);
        uint SetConnectionData(ref ST_BACKUP_CNCTDATA stCnctData);
        /// <summary>
        /// Returns the message text for the last redundant-pair failure, for display by the caller.
        /// </summary>
        string GetDuplexErrMsg();

        /// <summary>
        /// Same three outputs as GetDuplexCpuInfo (mode, system, unit), which allows a separate
        /// query path for a redundant CPU.
        /// </summary>
        uint GetDuplexCpuInfoWhenRedundantCpu(ref int iMode, ref int iSystem, ref int iAffiliate);

        /// <summary>
        /// PLC波形データライト
        /// </summary>
        /// <param name="result">[In]PLC波データライト結果構造体</param>
        /// <returns>処理結果</returns>
        uint PLCWrite(_stPLCWriteResult result);

        /// <summary>
        /// プログラムラベルフォーマット機能対象CPUチェック処理
        /// </summary>
        /// <param name="uiIndex">[In]L-index or H-index</param>
        /// <param name="usMask">[In]マスク値</param>
        /// <param name="bCpuSupport">実行可能ならtrue</param>
        /// <returns>処理結果</returns>
        uint CheckCpuSupportLabelFmt(uint uiIndex, ushort usMask, ref bool bCpuSupport);

        /// <summary>
        /// プログラムラベルフォーマット機能実行（CPUリード対局初期化）
        /// </summary>
        /// <param name="result">[In]PLC波データライト結果構造体</param>
        /// <returns>処理結果</returns>
        uint RequestLabelInitialization(_stPLCWriteResult result);

        /// <summary>
        /// Fills the ref struct with the mode-dependent message parameters shown before a PC write
        /// to a redundant pair.
        /// </summary>
        uint GetDuplexModeMsgPcWrite(ref _stDuplexModePrmPcUserWrite stDuplexModePrm);

        /// <summary>
        /// 書き込み時に上書き書き込みを行うかどうかの確認が発生するか？
        /// </summary>
        uint IsRunWriteBatchRedundant(ref bool bRunWriteBatchOverWrite);

        /// <summary>
        /// This flag is stored on the service and later redundant write checks read it, so it must
        /// be set before those calls.
        /// </summary>
        void SetCpuSupportDiffWriteRedundant([MarshalAs(UnmanagedType.U1)] bool bSupportDiffWriteRedundant);
        /// <summary>
        /// Each entry of iIONumberList is matched by one base kind appended to the ref list; an
        /// empty input list gives no entries.
        /// </summary>
        uint GetMountBaseKind([MarshalAs(UnmanagedType.U1)] bool bMsgShow, List<int> iIONumberList, ref List<ushort> usUnitExtensionParamBaseKindList);
        uint PLCDelete();
        uint GetDuplexModeMsgPcDelete(ref _stDuplexModePrmPcUserDelete stDuplexModePrm);
        /// <summary>
        /// Compares the file trees of the connected and standby CPUs for the selected items; Msg
        /// and bCompareResult are written only through ref.
        /// </summary>
        uint CompareFileListPcDelete(List<_FileTreeItems> listConnect, List<_FileTreeItems> listStandby, List<_FileTreeItems> listSelected, ref string Msg, ref bool bCompareResult);
        
        /// <summary>
        /// Message text used when asking whether to run remote RUN on the pair.
        /// </summary>
        string GetRemoteRunMsg();
        /// <summary>
        /// The bool is marshalled as one byte (U1) so that COM callers see a single-byte boolean,
        /// not a four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckRunWriteCpuConnect();

        /// <summary>
        /// Verify-time counterpart of the delete comparison, with no selection list, so both whole
        /// trees are compared.
        /// </summary>
        uint CompareFileListPcVerify(List<_FileTreeItems> listConnect, List<_FileTreeItems> listStandby, ref string Msg, ref bool bCompareResult);

        /// <summary>
        /// Button captions for the connected-side and standby-side choices in redundant dialogs.
        /// </summary>
        string GetConnectionButtonName();
        string GetStandbyButtonName();

        /// <summary>
        /// Caption for the target selection label in the same dialogs.
        /// </summary>
        string GetSelectLabelText();
        /// <summary>
        /// bSdCard chooses the format message parameters for an SD card rather than for built-in
        /// memory.
        /// </summary>
        uint GetDuplexModeMsgMemOpeFormat([MarshalAs(UnmanagedType.U1)] bool bSdCard, ref _stDuplexModePrmMemFormat stDuplexModePrm);
        /// <summary>
        /// bTarget and bFileRegsterClear pick which clear message parameters are filled into the
        /// ref struct.
        /// </summary>
        uint GetDuplexModeMsgMemOpeClear([MarshalAs(UnmanagedType.U1)] bool bFileRegsterClear, [MarshalAs(UnmanagedType.U1)] bool bTarget, ref _stDuplexModePrmMsg2 stDuplexModePrm);

        /// <summary>
        /// Unlike most members here these return int rather than uint, so a caller must not mix
        /// their codes with the uint results.
        /// </summary>
        int MemoryFormatExcute(int lTargetInfo);
        /// <summary>
        /// Each clear option is its own U1 bool, so the argument order must match the native
        /// signature exactly.
        /// </summary>
        int MemoryClearExcute(int lTargetInfo, [MarshalAs(UnmanagedType.U1)] bool bDeviceMemoryAllClear, [MarshalAs(UnmanagedType.U1)] bool bFileRegisterAllClear, [MarshalAs(UnmanagedType.U1)] bool bLatchClear,
            int lFileRegisterClear, string szFileName, [MarshalAs(UnmanagedType.U1)] bool bNotLatch2Clear, [MarshalAs(UnmanagedType.U1)] bool bAllLatchClear);
        /// <summary>
        /// User data write and delete follow the same pattern as the PC operations: get the message
        /// parameters, then compare, then run.
        /// </summary>
        uint GetDuplexModeMsgUserWrite(ref _stDuplexModePrmPcUserWrite stDuplexModePrm);

        uint UserDataWrite();


        /// <summary>
        /// Delete message parameters share the struct type used for the PC delete.
        /// </summary>
        uint GetDuplexModeMsgUserDelete(ref _stDuplexModePrmPcUserDelete stDuplexModePrm);
        uint CompareFileListUserDelete(List<_FileTreeItems> listConnect, List<_FileTreeItems> listStandby, List<_FileTreeItems> listSelected, ref string Msg, ref bool bCompareResult);
        uint UserDataDelete();
        /// <summary>
        /// bCancel is set through ref when the user cancels the duplicate POU check.
        /// </summary>
        uint CheckDuplicatePou(_stDuplicatePouDataList duplicatePouList, _stDuplicatePouCheckResultList checkResultList, ref bool bCancel);

        /// <summary>
        /// bIsSafetyMode selects the message set for a change into or out of safety mode.
        /// </summary>
        uint GetDuplexModeMsgSafetyModeChg([MarshalAs(UnmanagedType.U1)] bool bIsSafetyMode, ref _stDuplexModePrmMsg2 stDuplexPrm);

        /// <summary>
        /// uiWhoChangedMode reports which side changed mode; bResult tells whether the switch
        /// worked.
        /// </summary>
        uint TryToTestModeDuplex(uint uiOption, ref bool bResult, ref uint uiWhoChangedMode);

        /// <summary>
        /// Same out contract as TryToTestModeDuplex, for safety mode.
        /// </summary>
        uint TryToSafetyModeDuplex(uint uiOption, ref bool bResult, ref uint uiWhoChangedMode);

        /// <summary>
        /// lLogonType matches a value of eDuplexLogonToPLCType.
        /// </summary>
        uint ShowUserAuthLogonDlgToPLC(int lLogonType);

        /// <summary>
        /// The project is named by string, not taken from the current connection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSafetyProject(string szProjectName);

        /// <summary>
        /// Return code tells whether user authentication has already been done on the pair.
        /// </summary>
        uint CheckAlreadyUserAuthenticatedDuplex();

        /// <summary>
        /// The bool return is marshalled as one byte for COM callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsLogonDeisinationInBoth();

        /// <summary>
        /// Shows the navigation message for a given error code and returns the dialog result as
        /// int.
        /// </summary>
        int ShowNaviErrorMessage(uint uiErrCode);

        /// <summary>
        /// A/B系切替え: makes the connected CPU system A (0) or system B (1); the other CPU of the
        /// pair takes the other system. Nonzero when the target is no redundant CPU or the system is
        /// neither.
        /// </summary>
        uint SetDuplexCpuSystem(int lSystem);

        /// <summary>
        /// The connected unit's LED states, one per LED in the unit's LED order (0 off, 1 on, 2
        /// flashing), added to lpusLEDStatus. Nonzero when they can't be read.
        /// </summary>
        uint GetCpuLEDStatus(List<ushort> lpusLEDStatus);
    }
}
