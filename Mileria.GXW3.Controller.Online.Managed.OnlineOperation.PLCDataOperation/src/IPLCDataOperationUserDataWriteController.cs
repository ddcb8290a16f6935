/*
 * Declares the contract for writing user data and handling folders on the PLC. Target folders are
 * set separately for PC, CPU and memory card. Writing, folder operations, folder-delete progress
 * and cancel each return a uint result code.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    using System;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    /// <summary>
    /// ユーザデータ書込Online動作クラス I/F
    /// </summary>
    public interface IPLCDataOperationUserDataWriteController : IService, IVersionable
    {
        void SetHWND(IntPtr hWnd);                          // Viewﾊﾝﾄﾞﾙ渡し

        void SetTargetFolder(string szUserDataFolderPassPC, string szUserDataFolderPassCPU, string szUserDataFolderPassSD);

        uint UserDataWrite();                               // ユーザデータ書込

        uint FolderOperation(int nDriveNo, string szCreateFolderPass, string szRemoveFolderPass, int nOperation);  // フォルダ操作

        uint GetProgressForFolderDelete(out uint uiProgress);

        uint DeleteDirectoryCancel(int nDriveNo);
    }
}
