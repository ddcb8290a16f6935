namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    using System;
    using System.Collections;
    using System.Security.Cryptography;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.Platform.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using System.Collections.Generic;
    /// <summary>
    /// PLC読込Online動作クラス I/F
    /// </summary>
    public interface IPLCDataOperationReadController : IService, IVersionable
    {
        /// <summary>
        /// Window handle of the view, used as the owner of dialogs shown during the read.
        /// </summary>
        void SetHWND(IntPtr hWnd);                          // Viewハンドル渡し

        /// <summary>
        /// 読込Online動作処理
        /// </summary>
        /// <param name="bNewRead">新規読込フラグ</param>
        void SetNewReadFlg(bool bNewRead);

        /// <summary>
        /// 読込Online動作処理
        /// </summary>
        /// <param name="bRangeRead">新規区間フラグ</param>
        void SetRangeReadFlg(bool bRangeRead);

        /// <summary>
        /// PLC読み込み処理を行う
        /// </summary>
        /// <returns>オブジェクト（処理結果）</returns>
        uint PLCRead();                                     // PLC読み込み

        /// <summary>
        /// PLCから直接ファイルリストの取得
        /// </summary>
        /// <param name="cPlcFilrTreeViewData">cPlcFilrTreeViewData</param>
        /// <returns>リターン値</returns>
        uint GetPcFileList(int iDriveNo, ref ReadPLCFileTreeViewData cPlcFilrTreeViewData);

        /// <summary>
        /// PLC種別情報取得
        /// </summary>
        /// <param name="szCpuStr">szCpuStr</param>
        /// <param name="lRmtPassFlag">lRmtPassFlag</param>
        /// <param name="uiExtCpuCode">uiExtCpuCode</param>
        /// <returns>実行結果</returns>
        uint NeoWhoAreYou(ref string szCpuStr, int lRmtPassFlag, ref uint uiExtCpuCode);

        /// <summary>
        /// SourceInfoNew,SourceInfoOld読込み
        /// </summary>
        bool ReadSourceInfo(int iDriveNo = 4);           // ソース情報の読み込み

        /// <summary>
        /// CALL/CALLER情報の読込
        /// </summary>
        /// <param name="iDriveNo">iDriveNo</param>
        /// <returns>実行結果</returns>
        uint ReadCallTreeInfo(int iDriveNo = 4);            // CALL/CALLERファイルの読込

        /// <summary>
        /// CALLの呼出し元のファイル名取得
        /// </summary>
        /// <param name="szFileName">szFileName</param>
        /// <param name="usFileType">usFileType</param>
        /// <param name="CallTreeList">CallTreeList</param>
        /// <param name="bVerify">bVerify</param>
        /// <returns>実行結果</returns>
        bool GetCallCallerTree(string szFileName, ushort usFileType, ref List<string> CallTreeList, bool bVerify);

        /// <summary>
        /// 実行プログラムサイズを取得する
        /// </summary>
        /// <param name="iKind">種別</param>
        /// <param name="nDriveNo">ドライブ番号</param>
        /// <param name="szFileName">ファイル名</param>
        /// <param name="lStepSize">実行プログラムサイズ</param>
        /// <returns>実行結果</returns>
        uint GetRunProgramStepSize(int iKind, int nDriveNo, string szFileName, out ulong lStepSize);

        /// <summary>
        /// PLCから指定ファイルのMIDCODEをファイルに読み込む
        /// </summary>
        /// <param name="iKind">実ファイル対象番</param>
        /// <param name="szFileName">ファイル名</param>
        /// <param name="nDriveNo">ドライブ番号</param>
        /// <param name="lSize">コードサイズ</param>
        /// <returns>戻り値</returns>
        uint ReadBinaryFromProgramOnline(int iKind, string szFileName, int nDriveNo, int iCpuVerType, out ulong lSize, out ulong ulPrgOthreSize);

        /// <summary>
        /// PLCから指定ファイルのMIDCODEをファイルに読み込む
        /// </summary>
        uint ReadBinaryFromProgramOnline(int iKind, string szFileName, int nDriveNo, int iCpuVerType, out ulong ulSize, out ulong ulPrgOthreSize, out ulong ulSrcInfoSize);

        /// <summary>
        /// PLCに指定したLDプログラムをアップロードしそのデータについて実行可能ファイルに変換処理を行う
        /// </summary>
        /// <param name="ElementID">プログラムのElementID</param>
        /// <param name="szRootName">RungDB部品名</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        bool PLCReadTranslateAll(ulong ElementID, string szRootName);          // LDプログラム転送処理

        /// <summary>
        /// PLCに指定したFBDプログラムをアップロードしそのデータについて実行可能ファイルに変換処理を行う
        /// </summary>
        /// <param name="ElementID">ELEMENT ID</param>
        /// <param name="szRootName">パーツ名</param>
        /// <returns>結果</returns>
        bool PLCReadTranslateAllFbd(ulong ElementID, string szRootName);                  // プログラム転送処理

        /// <summary>
        /// PLCに指定したSFCプログラムをアップロードしそのデータについて実行可能ファイルに変換処理を行う
        /// </summary>
        /// <param name="ElementID">プログラムのElementID</param>
        /// <param name="szRootName">RungDB部品名</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        bool PLCReadTranslateAllSfc(ulong ElementID, string szRootName);       // SFCプログラム転送処理

        /// <summary>
        /// PLCに指定したSTプログラムをアップロードしそのデータについて実行可能ファイルに変換処理を行う
        /// </summary>
        /// <param name="ElementID">プログラムのElementID</param>
        /// <param name="szRootName">RungDB部品名</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        bool PLCReadTranslateAllSt(ulong ElementID, string szRootName);        // STプログラム転送処理

        /// <summary>
        /// CPUメモリダンプファイルリストを取得する
        /// </summary>
        /// <param name="cPlcFilrTreeViewData">PLC読み込みファイルTreeViewデータクラス</param>
        /// <returns>処理結果</returns>
        uint GetMemoryDumpFileList(ref ReadPLCFileTreeViewData cPlcFilrTreeViewData);

        /// <summary>
        /// ST_FILELIST構造体からReadPLCFileData構造体へ複製する
        /// </summary>
        /// <param name="iDriveNo">iDriveNo</param>
        /// <param name="stFileList">stFileList</param>
        /// <param name="cPlcFilrTreeViewData">cPlcFilrTreeViewData</param>
        /// <returns>リターン値</returns>
        uint toReadPLCFileData(int iDriveNo, List<ST_FILELIST> stFileList, ref ReadPLCFileTreeViewData cPlcFilrTreeViewData);

        /// <summary>
        /// ソースから生成されたプログラム部品の実行形式IFコードを取得する
        /// </summary>
        /// <param name="szFileName">プログラム部品名</param>
        /// <param name="nDriveNo">ドライブ№</param>
        /// <param name="uiFBType">プログラム部品のFBタイプ(実行形式にしないプログラム部品または、gx_worksではOUTPUTタイプで実行形式IF生成）</param>
        /// <param name="UllIFCode">プログラム部品の入力→出力情報のハッシュコード</param>
        /// <returns>リターンコード</returns>
        uint GetIFCode(string szFileName, int nDriveNo, out ulong uiFBType, out ulong UllIFCode);

        /// <summary>
        /// unCommpileに復帰情報を保存するフラグをセットする。
        /// </summary>
        void SetRestoreStructFlag();

        /// <summary>
        /// プロジェクトの書き込みデータ上とPLCのバージョンを比較する
        /// </summary>
        /// <returns>
        /// 0：書き込みデータ上と同じ
        /// 1：異なるため書き込み可能
        /// 100以上：異なるため書き込み不可
        /// </returns>
        int CheckWriteDataVersion();

        /// <summary>
        /// 未コンパイルメタデータの作成に失敗したもの/参照先が無いものはダウンロードしない
        /// </summary>
        void UnCompileNotReadFiles();

        /// <summary>
        /// FBが意図しないインスタンスを持つ場合は再生成する
        /// </summary>
        /// <param name="bFbRebuildInstance">FBインスタンスの再育成を行う：true</param>
        void SetRebuildInstance(bool bFbRebuildInstance);

        /// <summary>
        /// The slave-unit members follow the same pattern as the delete controller: clear, update,
        /// then get.
        /// </summary>
        void ClearSlaveUnitItemDataList();
        int GetSlaveUnitSettingTotalSize(ushort usDriveNo, bool bSafety, ref bool bExistData);
        uint UpdateSlaveUnitItemDataList(ushort usDriveNo, bool bSafety);
        uint GetSlaveUnitItemDataList(ref SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety);
        void ChangeStateOfSlaveUnitItemDataList(ushort usDriveNo, List<int> numList, bool bSafety);

        /// <summary>
        /// Parameter by kindの値をファイル格納フォルダから取得する
        /// </summary>
        /// <param name="usDriveNo">ドライブ番号</param>
        /// <param name="iKind">メモリ使用カテゴリ</param>
        /// <param name="fileNameList">戻り値：ファイル名リスト</param>
        /// <returns>成否</returns>
        bool GetExdUnitParamFileNamesOfKind(ushort usDriveNo, int iKind, ref IEnumerable<string> fileNameList);
        /// <summary>
        /// uiMsgFlg returns flags the caller uses to choose which security message to show.
        /// </summary>
        uint CheckSecurityInfoRead(uint uiDriveNo, string szMemCardFolderPass, bool bIsOfflineMonitor, bool bIgnoreSecurityInfoFromProject, out ulong uiMsgFlg);
    }
}
