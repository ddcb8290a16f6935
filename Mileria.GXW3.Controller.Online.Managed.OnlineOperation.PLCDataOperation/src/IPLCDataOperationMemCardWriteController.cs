/*
 * Declares the service contract for writing PLC data to a memory card. A window handle and a
 * target folder are passed through setters, MemCardWrite returns a uint result code, and
 * GetErrorString returns a message text. The slave-unit list members and GetFileDataSize have the
 * same signatures as on IPLCDataOperationWriteController, and they exchange data through
 * SlaveUnitSettingInfoList and a label list passed by ref.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    using System;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using System.Collections.Generic;
    /// <summary>
    /// PLCメモリカード書込Online動作クラス I/F
    /// </summary>
    public interface IPLCDataOperationMemCardWriteController : IService, IVersionable
    {
        void SetHWND(IntPtr hWnd);                          // Viewハンドル渡し

        /// <summary>
        /// PLCメモリカード書込処理を行う
        /// </summary>
        /// <returns>オブジェクト（処理結果）</returns>
        uint MemCardWrite();                                // PLCメモリカード書込

        /// <summary>
        /// データを書き込むフォルダのパスを設定する
        /// </summary>
        /// <param name="szMemCardDataFolderPassSD">メモリカードのフォルダパス</param>
        void SetTargetFolder(string szMemCardDataFolderPassSD);

        /// <summary>
        /// エラー標準を取得する
        /// </summary>
        /// <returns>エラー標準</returns>
        string GetErrorString();

        /// <summary>
        /// The SlaveUnitSettingInfoList goes by ref, so an implementation can replace the caller's
        /// instance as well as change its contents. The drive number and bSafety choose which list
        /// is meant.
        /// </summary>
        uint GetSlaveUnitItemDataList(ref SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety);
        void ClearSlaveUnitItemDataList();
        void ChangeStateOfSlaveUnitItemDataList(ushort usDriveNo, List<int> numList, bool bSafety);
        /// <summary>
        /// Unlike GetSlaveUnitItemDataList, this returns no result code; it takes the same pair of
        /// drive number and bSafety.
        /// </summary>
        void SetSlaveUnitSettingData(ushort usDriveNo, bool bSafety);

        /// <summary>
        /// GetfileDataSize
        /// </summary>
        /// <param name="Kind">Kind</param>
        /// <param name="szFileName">szFileName</param>
        /// <param name="ElementID">ElementID</param>
        /// <param name="labelInitialDataList">labelInitialDataList</param>
        /// <param name="iCpuVerType">iCpuVerType</param>
        /// <param name="lFileSize">lFileSize</param>
        /// <param name="lProgramMemorySize">lProgramMemorySize</param>
        /// <returns>Result</returns>
        bool GetFileDataSize(int Kind, string szFileName, ulong ElementID, ref List<ulong> labelInitialDataList, int iCpuVerType, out ulong lFileSize, out ulong lProgramMemorySize);
    }
}
