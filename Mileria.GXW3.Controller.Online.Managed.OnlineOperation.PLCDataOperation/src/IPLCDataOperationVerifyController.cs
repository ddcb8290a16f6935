namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    using System;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using System.Collections.Generic;

    /// <summary>
    /// PLC照合Online動作クラス I/F
    /// </summary>
    public interface IPLCDataOperationVerifyController : IService, IVersionable
    {
        /// <summary>
        /// Window handle of the view, used as the owner of dialogs shown during verify.
        /// </summary>
        void SetHWND(IntPtr hWnd);                          // Viewﾊﾝﾄﾞﾙ渡し

        /// <summary>
        /// PLC照合処理を行う
        /// </summary>
        /// <returns>正常終了までの間処理を完了しない</returns>
        uint PLCVerify();                                   // PLC照合

        /// <summary>
        /// PLCから直接ファイルリストの取得
        /// </summary>
        /// <param name="cPlcFilrTreeViewData">PLC読み込みファイルTreeViewデータクラス</param>
        /// <returns>処理結果</returns>
        uint GetPcFileList(int iDriveNo, ref ReadPLCFileTreeViewData cPlcFilrTreeViewData);

        /// <summary>
        /// PLC種別情報取得
        /// </summary>
        /// <param name="szCpuStr">szCpuStr</param>
        /// <param name="lRmtPassFlag">lRmtPassFlag</param>
        /// <param name="uiExtCpuCode">uiExtCpuCode</param>
        /// <returns>リターン値</returns>
        uint NeoWhoAreYou(ref string szCpuStr, int lRmtPassFlag, ref uint uiExtCpuCode);

        /// <summary>
        /// ブロックパスワードを復元する。
        /// </summary>
        /// <param name="ElementID">プログラムのElementID</param>
        /// <param name="szRootName">RungDB部品名</param>
        /// <returns>true：正常終了 false：異常終了</returns>
        bool RestoreBlockPassword(ulong ElementID, string szRootName);      // プログラムブロックパスワード復元

        /// <summary>
        /// ソフトキーの状態を復元する
        /// </summary>
        /// <param name="ElementID">プログラムのElementID</param>
        /// <returns>処理結果</returns>
        bool RestoreSoftkeyState(ulong ElementID);                          // ソフトキーの状態を復元する

        /// <summary>
        /// プログラムのラベル、コメントのソースコード情報へのIDを復元する。
        /// </summary>
        /// <param name="szRootName">RungDB部品名</param>
        /// <param name="useLabelIDList">使用されているラベルのID格納先</param>
        /// <returns>true：正常終了 false：異常終了</returns>
        bool SymbolicInfoRestoreProgramLabelComment(string szRootName, List<ulong> useLabelIDList);
    }
}
