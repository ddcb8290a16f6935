namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    using System;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using System.Collections.Generic;
    /// <summary>
    /// PLCメモリカード読込Online動作クラス I/F
    /// </summary>
    public interface IPLCDataOperationMemCardReadController : IService, IVersionable
    {
        void SetHWND(IntPtr hWnd);                          // Viewハンドル渡し

        /// <summary>
        /// PLCメモリカード読込処理を行う
        /// </summary>
        /// <returns>オブジェクト（処理結果）</returns>
        uint MemCardRead();                                 // メモリカード読み込み

        /// <summary>
        /// メモリカードのファイルリストを取得し、TreeView用のデータに変換
        /// </summary>
        /// <param name="szUserDataFolderPass">監視先フォルダパス</param>
        /// <param name="cUserDataFilrTreeViewData">ユーザデータファイルデータ</param>
        /// <returns>実行結果</returns>
        uint GetMemCardFileList(string szUserDataFolderPass, ref ReadPLCFileTreeViewData cUserDataFilrTreeViewData);

        /// <summary>
        /// 書き込み先フォルダパスをセットする
        /// </summary>
        /// <param name="szMemCardDataFolderPassSD">メモリカード内のフォルダパス</param>
        void SetTargetFolder(string szMemCardDataFolderPassSD);  // 書き込み先フォルダを設定

        /// <summary>
        /// ソース情報を読込む
        /// </summary>
        /// <param name="szMemCardDataFolderPass">PLCのプロジェクトデータを置いてあるフォルダのパス</param>
        /// <returns>実行結果</returns>
        bool ReadSourceInfo(string szMemCardDataFolderPass);           // ソース情報の読み込み

        /// <summary>
        /// CALL/CALLER情報を読込む
        /// </summary>
        /// <param name="szMemCardDataFolderPass">フォルダパス</param>
        /// <returns>実行結果</returns>
        uint ReadCallTreeInfo(string szMemCardDataFolderPass);            // CALL/CALLERファイルの読込

        /// <summary>
        /// 実行プログラムサイズを取得する
        /// </summary>
        /// <param name="iKind">実ファイル種別</param>
        /// <param name="szFolderPass">フォルダパス</param>
        /// <param name="szFileName">ファイル名</param>
        /// <param name="lStepSize">実行プログラムサイズ出力先</param>
        /// <returns>実行結果</returns>
        uint GetRunProgramStepSizeMC(int iKind, string szFolderPass, string szFileName, out ulong lStepSize);

        /// <summary>
        /// unCommpileに復帰情報を保存するフラグをセットする。
        /// </summary>
        void SetRestoreStructFlag();

        /// <summary>
        /// FBが意図しないインスタンスを持つ場合は再生成する
        /// </summary>
        /// <param name="bFbRebuildInstance">FBインスタンスの再育成を行う：true</param>
        void SetRebuildInstance(bool bFbRebuildInstance);

        /// <summary>
        /// Clears the cached slave-unit list; the list must be rebuilt with
        /// UpdateSlaveUnitItemDataList before it is read again.
        /// </summary>
        void ClearSlaveUnitItemDataList();
        int GetSlaveUnitSettingTotalSize(ushort usDriveNo, bool bSafety, ref bool bExistData);
        /// <summary>
        /// Unlike the other controllers, this version takes the memory-card folder the list is read
        /// from.
        /// </summary>
        uint UpdateSlaveUnitItemDataList(ushort usDriveNo, string szFolderPass, bool bSafety);
        uint GetSlaveUnitItemDataList(ref SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety);
        /// <summary>
        /// numList holds the list positions whose checked state is changed.
        /// </summary>
        void ChangeStateOfSlaveUnitItemDataList(ushort usDriveNo, List<int> numList, bool bSafety);

        /// <summary>
        /// True hides the progress dialog while the read runs.
        /// </summary>
        void SetProgressHiddenMode(bool bHide);

        /// <summary>
        /// Parameter by kindの値をファイル格納フォルダから取得する
        /// </summary>
        /// <param name="usDriveNo">ドライブ番号</param>
        /// <param name="iKind">メモリ使用カテゴリ</param>
        /// <param name="fileNameList">戻り値：ファイル名リスト</param>
        /// <returns>成否</returns>
        bool GetExdUnitParamFileNamesOfKind(ushort usDriveNo, int iKind, ref IEnumerable<string> fileNameList);
    }
}
