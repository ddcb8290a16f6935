namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    using System;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    /// <summary>
    /// ユーザデータ読込Online動作クラス I/F
    /// </summary>
    public interface IPLCDataOperationUserDataReadController : IService, IVersionable
    {
        // Viewﾊﾝﾄﾞﾙ渡し：C#専用
        void SetHWND(IntPtr hWnd);

        // ユーザデータ読込動作実行：C#専用
        uint UserDataRead();

        /// <summary>
        /// 監視先フォルダからファイルリストを取得し、TreeViewデータ用のデータに変換する
        /// </summary>
        /// <param name="iDriveNo">iDriveNo</param>
        /// <param name="szUserDataFolderPass">監視先フォルダのパス</param>
        /// <param name="cUserDataFilrTreeViewData">ユーザデータファイルデータ</param>
        /// <param name="bTargetFolder">bTargetFolderがTrue場合は、メンバーの書き込み先を使うし、Falseの場合はパラメータから渡した書き込み先を使う</param>
        /// <returns>実行結果</returns>
        uint GetUserDataFileList(int iDriveNo, string szUserDataFolderPass, ref ReadUserDataFileTreeViewData cUserDataFilrTreeViewData, bool bTargetFolder);

        // 書き込み先フォルダを設定：C#専用
        void SetTargetFolder(string szUserDataFolderPassPC, string szUserDataFolderPassCPU, string szUserDataFolderPassSD);
    }
}
