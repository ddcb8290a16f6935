/*
 * A service contract, extending IService, for memory operations on a connected controller. It
 * covers drive capacity and file queries, and memory clear, memory format and title setting, each
 * split into initialize, execute and cancel calls. It also covers window handle setup, user
 * authentication, run status and label memory transfer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation
{
    public interface IMemoryOperationController : IService
    {
        int Initialize();

        /// <summary>
        /// U1 marshals the bool as a single byte rather than the default four-byte Win32 BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckCPUType([MarshalAs(UnmanagedType.U1)] bool bParentDlgCtrlMsgFlg);

        int GetDriveCapacity(int lDriveNo, out ulong lpullAllSize, out ulong lpullUseSize, out uint lpErrorCode);

        int GetDriveCapacity(int lDriveNo, out ulong lpullAllSize, out ulong lpullUseSize);

        /// <summary>
        /// The caller passes an existing DZCpuFileList that [Out] marks for filling, so results are
        /// read from that same instance.
        /// </summary>
        int GetDriveData(int lDriveNo, [Out] DZCpuFileList lpstCpuInfo);

        int MemoryClearCancel();

        int MemoryClearExcute(int lTargetInfo,
                              [MarshalAs(UnmanagedType.U1)] bool bDeviceMemoryAllClear,
                              [MarshalAs(UnmanagedType.U1)] bool bFileRegisterAllClear,
                              [MarshalAs(UnmanagedType.U1)] bool bLatchClear,
                              int lFileRegisterClear,
                              string szFileName,
                              [MarshalAs(UnmanagedType.U1)] bool bNotLatch2Clear,
                              [MarshalAs(UnmanagedType.U1)] bool bAllLatchClear);

        /// <summary>
        /// The window handle is taken as ValueType, so a handle such as an IntPtr arrives boxed.
        /// </summary>
        int MemoryClearInitialize(ValueType hWnd, int lDrive);

        void MemoryClearGetFileNameList([Out] List<string> listFileName);

        int MemoryFormatCancel();

        int MemoryFormatExcute(int lTargetInfo);

        int MemoryFormatInitialize(ValueType hWnd);

        int SetTitleCancel();

        int SetTitleExcute(int lTargetInfo, string szTitle);

        int SetTitleInitialize(ValueType hWnd, int lDrive, out string lpszTitle);

        void SetHWND(ValueType hWnd);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsUserAuthenticationError();

        uint ShowUserAuthLogonDlgToPLC();

        int GetDriveCapacityWithClasterSize(int lDriveNo, out ulong lpullAllSize, out ulong lpullUseSize, out int lpiClusterSize);

        uint ShowNaviErrorMessage(uint lErrorCode);

        /// <summary>
        /// Both values are passed by ref, so the caller must initialize them, and the
        /// implementation may overwrite them.
        /// </summary>
        int GetPlcRunStatus(ref int iPlcStatusResult, ref int lReturnCode);

        uint ReadLabelMemory_Main([MarshalAs(UnmanagedType.U1)] bool bGlobal, [MarshalAs(UnmanagedType.U1)] bool bBackup);

        uint WriteLabelMemory_Main([MarshalAs(UnmanagedType.U1)] bool bGlobal);
    }
}
