/*
 * Declares the contract for erasing user data on the PLC. SetTargetFolder takes separate folder
 * paths for program memory and for the memory card, and UserDataDelete returns a uint result code.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    using System;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    /// <summary>
    /// PLCユーザデータ消去Online動作クラス I/F
    /// </summary>
    public interface IPLCDataOperationUserDataDeleteController : IService, IVersionable
    {
        void SetHWND(IntPtr hWnd);                          // Viewﾊﾝﾄﾞﾙ渡し

        /// <summary>
        /// PLCユーザデータ消去処理を行う
        /// </summary>
        /// <returns>オブジェクト（処理結果）</returns>
        uint UserDataDelete();                              // ユーザデータ消去

        /// <summary>
        /// 削除先フォルダパスをセットする
        /// </summary>
        /// <param name="szUserDataFolderPassCPU">PLCのユーザデータフォルダのパス(プログラムメモリ)</param>
        /// <param name="szUserDataFolderPassSD">PLCのユーザデータフォルダのパス(メモリカード)</param>
        void SetTargetFolder(string szUserDataFolderPassCPU, string szUserDataFolderPassSD);
    }
}
