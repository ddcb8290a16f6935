/*
 * Gives the proxy classes their controller members by routing each call to the OnlineSession held
 * by the holder each proxy creates in its constructor. NativeCall.Run is the single gate: without
 * a session it returns the system error and never runs the call. Sessions keep state between calls
 * as named modes, per-drive file and label tables, open dialog names, registered tests and window
 * lists. Several members therefore work only after a matching setter, as with the format and label
 * writes. Group and connection IDs are used only to connect; every other member acts on whichever
 * session is attached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;

// The proxies' controller members the decompiler left out: each forwards to the native session the
// proxy's holder is attached to (the online operation engine stand-in). An int member returns the
// native return code (also handed out in lplReturnCode), a bool member true on success; a proxy with
// no native session answers every call with the system error.

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    internal static class NativeCall
    {
        /// <summary>Return code when the proxy holds no native session.</summary>
        public const int SystemError = -1;

        /// <summary>
        /// The return value and returnCode always carry the same code, so callers may use either.
        /// Example: with no session both are -1 and call is never invoked.
        /// </summary>
        public static int Run(OnlineSession session, out int returnCode, Func<OnlineSession, int> call)
        {
            returnCode = session == null ? SystemError : call(session);
            return returnCode;
        }
    }

    public partial class AutoDetectControllerProxy
    {
        public AutoDetectControllerProxy()
        {
            // Session is read from this holder on every call, not cached, so whichever session it
            // holds at call time is used.
            m_lpcNative = new InstanceInfoHolder();
        }

        public virtual int SetInitialParameter(int lGroupID, int lCnctID, out int lplReturnCode)
        {
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.Connect(lGroupID, lCnctID));
        }

        public virtual bool ReadBufferMemory(int lGroupID, int lCnctID, ushort wIONumber, int lStartOffset, int lReadSize, ref byte[] lpucData, out int lplReturnCode)
        {
            // A null buffer is replaced by a new one of lReadSize bytes, and that buffer goes back
            // to the caller even on failure. With no session it comes back zero-filled.
            byte[] data = lpucData ?? new byte[lReadSize];
            // True only when the code equals OnlineSession.Ok.
            bool ok = NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.ReadBuffer(wIONumber, lStartOffset, lReadSize, data)) == OnlineSession.Ok;
            lpucData = data;
            return ok;
        }

        public virtual bool ReadCCIEFBufferMemory(int lGroupID, int lCnctID, ushort wIONumber, int lStartOffset, int lReadSize, ref byte[] lpucData, out int lplReturnCode)
        {
            // The CCIEF variant takes the same read path and reads the same buffer.
            return ReadBufferMemory(lGroupID, lCnctID, wIONumber, lStartOffset, lReadSize, ref lpucData, out lplReturnCode);
        }
    }

    public partial class CommonOperationControllerProxy
    {
        public CommonOperationControllerProxy()
        {
            m_lpcNative = new OperationInfoHolder();
        }

        /// <summary>
        /// Stores value under a named session mode. The Set* members use this helper, and the
        /// Execute* and Get* members read those modes back.
        /// </summary>
        private int Set(string name, int value, out int lplReturnCode)
        {
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.SetMode(name, value));
        }

        public virtual int SetInitialParameter(int lGroupID, int lCnctID, out int lplReturnCode)
        {
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.Connect(lGroupID, lCnctID));
        }

        public virtual int GetPlcRunStatus(int lGroupID, int lCnctID, out ushort lpwPlcStatusResult, out int lplReturnCode)
        {
            ushort status = 0;
            // The status is copied out inside the call, so with no session lpwPlcStatusResult is 0
            // alongside the system error.
            int rc = NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => { status = s.RunStatus; return OnlineSession.Ok; });
            lpwPlcStatusResult = status;
            return rc;
        }

        public virtual int SetPlcStatusMode(int lGroupID, int lCnctID, int lPlcStatus, out int lplReturnCode)
        {
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => { s.RunStatus = (ushort)lPlcStatus; return OnlineSession.Ok; });
        }

        public virtual int CheckMemCardInstall(int lGroupID, int lCnctID, int lDrive, out bool lpbReady, out bool lpbProtect, out bool lpbArea, out bool lpbUsing, out int lplReturnCode)
        {
            bool ready = false;
            // A drive counts as ready when the session lists files for it. Area follows ready,
            // while protect and in-use are always false.
            int rc = NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => { ready = s.DriveFiles.ContainsKey(lDrive); return OnlineSession.Ok; });
            lpbReady = ready;
            lpbArea = ready;
            lpbProtect = false;
            lpbUsing = false;
            return rc;
        }

        public virtual int GetPlcMemoryCapacity(int lGroupID, int lCnctID, out uint lpdwDriveSize, out uint lpdwFreeSize, out uint lpdwSerialSize, out int lplReturnCode)
        {
            uint drive = 0, used = 0;
            // Capacity is counted in files: used is the number of files on all drives together,
            // and free is DriveSize minus that, floored at 0. Example: DriveSize 10 with 3 and 4
            // files gives free 3; with 12 files it gives 0 instead of wrapping around as a uint.
            int rc = NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s =>
            {
                drive = (uint)s.GetMode("DriveSize");
                used = 0;
                foreach (List<string> files in s.DriveFiles.Values)
                {
                    used += (uint)files.Count;
                }
                return OnlineSession.Ok;
            });
            lpdwDriveSize = drive;
            lpdwFreeSize = drive > used ? drive - used : 0u;
            // The serial size is always 0.
            lpdwSerialSize = 0u;
            return rc;
        }

        public virtual int SetPlcStatusParameter(int lGroupID, int lCnctID, int lDrive, string strFileName, out int lplReturnCode)
        {
            // StatusDrive is stored only when strFileName is on lDrive; otherwise the result is
            // NotFound and the mode stays as it was.
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.Files(lDrive).Contains(strFileName) ? s.SetMode("StatusDrive", lDrive) : OnlineSession.NotFound);
        }

        public virtual int GetPlcSupportStatus(int lGroupID, int lCnctID, out int lplSupportData, out int lplReturnCode)
        {
            int support = 0;
            int rc = NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => { support = s.SupportStatus; return OnlineSession.Ok; });
            lplSupportData = support;
            return rc;
        }

        public virtual int SetSupportStatusMode(int lGroupID, int lCnctID, int lSupportStatus, out int lplReturnCode)
        {
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => { s.SupportStatus = lSupportStatus; return OnlineSession.Ok; });
        }

        public virtual int ExecutePlcMemoryFormat(int lGroupID, int lCnctID, out int lplReturnCode)
        {
            // Formats whichever drive SetPlcMemoryFormatParameter last stored under "FormatDrive",
            // so that call must come first.
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.FormatDrive(s.GetMode("FormatDrive")));
        }

        public virtual int SetPlcMemoryFormatOperationMode(int lGroupID, int lCnctID, int lFormatOperationMode, out int lplReturnCode)
        {
            return Set("FormatOperationMode", lFormatOperationMode, out lplReturnCode);
        }

        public virtual int SetPlcMemoryFormatParameter(int lGroupID, int lCnctID, int lDrive, int lSysArea, int lRunWriteArea, out int lplReturnCode)
        {
            // Three mode writes run in a row; lplReturnCode and the result end up as the code of
            // the last one, the FormatDrive write.
            Set("FormatSysArea", lSysArea, out lplReturnCode);
            Set("FormatRunWriteArea", lRunWriteArea, out lplReturnCode);
            return Set("FormatDrive", lDrive, out lplReturnCode);
        }

        public virtual int ExecutePlcMemoryClear(int lGroupID, int lCnctID, int lPlcMemoryClearStatus, out int lplReturnCode)
        {
            // ClearDevices takes no argument, so lPlcMemoryClearStatus has no effect here.
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.ClearDevices());
        }

        public virtual int SetFileRegisterClearParameter(int lGroupID, int lCnctID, int lTarget, int lDrive, string strPlcFileName, out int lplReturnCode)
        {
            // Checks that the file is on lDrive, then stores only the target; neither the drive
            // nor the file name is kept.
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.Files(lDrive).Contains(strPlcFileName) ? s.SetMode("ClearTarget", lTarget) : OnlineSession.NotFound);
        }

        public virtual int SetPlcMemoryClearOperationMode(int lGroupID, int lCnctID, int lMemoryClearMode, out int lplReturnCode)
        {
            return Set("MemoryClearMode", lMemoryClearMode, out lplReturnCode);
        }

        public virtual int SetPlcMemoryClearParameter(int lGroupID, int lCnctID, int lClearStatus, out int lplReturnCode)
        {
            return Set("MemoryClearStatus", lClearStatus, out lplReturnCode);
        }

        public virtual int GetSelectPlcFileList(int lGroupID, int lCnctID, int lDriveID, List<DZFileListDum> listDZFileListDum, out int lplFileCount, out int lplReturnCode)
        {
            // Returns the full drive listing, the same as GetAllPlcFileList.
            return GetAllPlcFileList(lGroupID, lCnctID, lDriveID, listDZFileListDum, out lplFileCount, out lplReturnCode);
        }

        public virtual int SetPlcFileListType(int lGroupID, int lCnctID, int lFileType, out int lplReturnCode)
        {
            return Set("FileListType", lFileType, out lplReturnCode);
        }

        public virtual int GetAllPlcFileList(int lGroupID, int lCnctID, int lDriveNo, List<DZFileListDum> listDZFileListDum, out int lplFileCount, out int lplReturnCode)
        {
            int count = 0;
            int rc = NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s =>
            {
                // Entries are appended to the caller's list, which is not cleared first, and each
                // takes the current "FileListType" mode as its type. lplFileCount counts only this
                // call's entries: a list holding 2 entries before a call that adds 3 ends with 5
                // entries and a count of 3.
                foreach (string name in s.Files(lDriveNo))
                {
                    listDZFileListDum.Add(new DZFileListDum { wcFileName = name, wFileType = (ushort)s.GetMode("FileListType") });
                    count++;
                }
                return OnlineSession.Ok;
            });
            lplFileCount = count;
            return rc;
        }

        public virtual int ExecuteWriteLabelData(int lGroupID, int lCnctID, out int lplReturnCode)
        {
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s =>
            {
                string pending;
                // Moves the label kept under -1 to the drive SetWriteLabelDataParameter recorded,
                // then drops the -1 entry, so a second execute without a new parameter call
                // returns NotFound. Example: SetWriteLabelDataParameter with "ABC" and drive 2,
                // then this call, gives DriveLabels[2] = "ABC".
                int drive = s.GetMode("LabelDrive");
                if (!s.DriveLabels.TryGetValue(-1, out pending))
                {
                    return OnlineSession.NotFound;
                }
                s.DriveLabels.Remove(-1);
                s.DriveLabels[drive] = pending;
                return OnlineSession.Ok;
            });
        }

        public virtual int GetLabelData(int lGroupID, int lCnctID, int lDrive, out string strLabelData, out int lplReturnCode)
        {
            string label = null;
            // strLabelData is null when the drive has no label or there is no session.
            int rc = NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.DriveLabels.TryGetValue(lDrive, out label) ? OnlineSession.Ok : OnlineSession.NotFound);
            strLabelData = label;
            return rc;
        }

        public virtual int SetWriteLabelDataOperationMode(int lGroupID, int lCnctID, int lLabelDataMode, out int lplReturnCode)
        {
            return Set("LabelDataMode", lLabelDataMode, out lplReturnCode);
        }

        /// <summary>Keeps the label data to write (under drive -1) until ExecuteWriteLabelData.</summary>
        public virtual int SetWriteLabelDataParameter(int lGroupID, int lCnctID, string strLabelData, int lDrive, out int lplReturnCode)
        {
            // Drive -1 is taken by the pending label, so GetLabelData for drive -1 returns the
            // unwritten text. The label is stored before the drive mode, so it stays even when
            // that mode write fails.
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => { s.DriveLabels[-1] = strLabelData; return s.SetMode("LabelDrive", lDrive); });
        }
    }

    public partial class CondDeviceTestControllerProxy
    {
        private const string RegisterDialog = "CondDeviceTestRegister";
        private const string ConfirmDialog = "CondDeviceTestConfirm";
        private const string ScanTimeDialog = "ScanTimeMeasurement";

        public CondDeviceTestControllerProxy()
        {
            m_lpcNative = new CondTestInfoHolder();
        }

        private static string Key(ST_CONDDEVICETEST_INFO_MNG info)
        {
            // A conditional test is identified by file name, step number, timing and device name
            // joined by "|", e.g. "MAIN|10|1|M0". Register and free match entries on this text, so
            // two infos equal in these four fields share one key.
            return info.szFileName + "|" + info.dwStepNo + "|" + info.ucOperationTiming + "|" + info.szDeviceName;
        }

        private bool Run(ref uint dwErrCode, Func<OnlineSession, int> call)
        {
            int rc;
            NativeCall.Run(m_lpcNative.Session, out rc, call);
            // The signed code is kept as uint, so the system error -1 arrives in dwErrCode as
            // 4294967295.
            dwErrCode = (uint)rc;
            return rc == OnlineSession.Ok;
        }

        private bool Run(Func<OnlineSession, int> call)
        {
            // Used by callers that need only success or failure; the code is dropped.
            uint ignored = 0u;
            return Run(ref ignored, call);
        }

        /// <summary>Keeps the error code as the session's last shown error and hands it back.</summary>
        public virtual uint ShowErrorMessage(uint dwErrCode)
        {
            // The code is stored as int and handed back unchanged, whether or not a session took
            // it.
            Run(s => s.SetMode("LastShownError", (int)dwErrCode));
            return dwErrCode;
        }

        public virtual uint NeoWhoAreYou(ref string szCpuStr, int iRmtPassFlag, ref uint uiExtCpuCode)
        {
            // Starts from the caller's values, so with no session the CPU name and extended code
            // come back unchanged and only the returned error code shows the failure.
            string cpu = szCpuStr;
            uint ext = uiExtCpuCode;
            uint err = 0u;
            Run(ref err, s => { cpu = s.CpuName; ext = (uint)s.GetMode("ExtCpuCode"); return OnlineSession.Ok; });
            szCpuStr = cpu;
            uiExtCpuCode = ext;
            return err;
        }

        public virtual bool CheckCPUVersionCondDeviceTest(out bool bSupport, ref uint dwErrCode)
        {
            bool support = false;
            // Support here means only that the session has a non-empty CPU name.
            bool ok = Run(ref dwErrCode, s => { support = s.CpuName.Length != 0; return OnlineSession.Ok; });
            bSupport = support;
            return ok;
        }

        public virtual bool OpenCondDeviceTestRegister(bool bExistInitInfo, ST_COND_DEVICE_TEST_REGISTER_DATA_MNG stInitInfo)
        {
            // Records the dialog name in the session; UpdateCondDeviceTestRegister and
            // IsCondDeviceTestRegisterDisp look for this name, and CloseCondDeviceTestRegister
            // removes it.
            return Run(s => { s.OpenDialogs.Add(RegisterDialog); return OnlineSession.Ok; });
        }

        public virtual bool OpenCondDeviceTestConfirm(bool bExistInitInfo, ST_COND_DEVICE_TEST_CONFIRM_DATA_MNG stInitInfo)
        {
            return Run(s => { s.OpenDialogs.Add(ConfirmDialog); return OnlineSession.Ok; });
        }

        public virtual void UpdateCondDeviceTestRegister(ST_COND_DEVICE_TEST_REGISTER_DATA_MNG stInitInfo)
        {
            // Only checks that the register dialog is open; the result is discarded and stInitInfo
            // is not used.
            Run(s => s.OpenDialogs.Contains(RegisterDialog) ? OnlineSession.Ok : OnlineSession.NotFound);
        }

        public virtual bool ConditionedDeviceTestRegist2(List<ST_CONDDEVICETEST_INFO_MNG> stInfo, out int lErrorIndex, ref uint dwErrCode)
        {
            // Always -1, since registration reports no per-item failure.
            lErrorIndex = -1;
            return Run(ref dwErrCode, s =>
            {
                foreach (ST_CONDDEVICETEST_INFO_MNG info in stInfo)
                {
                    s.RegisterCondTest(Key(info), info);
                }
                return OnlineSession.Ok;
            });
        }

        /// <summary>Frees the given tests in order; stops at the first one not registered and reports its index.</summary>
        public virtual bool ConditionedDeviceTestFree2(List<ST_CONDDEVICETEST_INFO_MNG> stInfo, out int lErrorIndex, ref uint dwErrCode)
        {
            // Tests before the failing one stay freed, and those after it are not tried. Example:
            // three tests whose second is not registered give lErrorIndex 1, with the first freed
            // and the third untouched; with no session the index stays -1.
            int errorIndex = -1;
            bool ok = Run(ref dwErrCode, s =>
            {
                for (int i = 0; i < stInfo.Count; i++)
                {
                    if (!s.FreeCondTest(Key(stInfo[i])))
                    {
                        errorIndex = i;
                        return OnlineSession.NotFound;
                    }
                }
                return OnlineSession.Ok;
            });
            lErrorIndex = errorIndex;
            return ok;
        }

        public virtual bool ConditionedDeviceTestAllFree(ref uint dwErrCode)
        {
            return Run(ref dwErrCode, s => { s.CondDeviceTests.Clear(); return OnlineSession.Ok; });
        }

        public virtual bool GetConditionedDeviceTest2(out List<ST_CONDDEVICETEST_INFO_MNG> stInfo, ref uint dwErrCode)
        {
            // The caller always gets a list, empty when there is no session. Values stored as
            // object are cast back in the session's enumeration order.
            var list = new List<ST_CONDDEVICETEST_INFO_MNG>();
            bool ok = Run(ref dwErrCode, s =>
            {
                foreach (KeyValuePair<string, object> entry in s.CondDeviceTests)
                {
                    list.Add((ST_CONDDEVICETEST_INFO_MNG)entry.Value);
                }
                return OnlineSession.Ok;
            });
            stInfo = list;
            return ok;
        }

        /// <summary>The engine stand-in opens no native window.</summary>
        public virtual IntPtr GetWindowHandle()
        {
            return IntPtr.Zero;
        }

        public virtual bool IsEnabledProjectForCondDeviceTest()
        {
            // A nonzero "CondDeviceTestProject" mode means enabled; false covers both a zero mode
            // and a missing session.
            return Run(s => s.GetMode("CondDeviceTestProject") != 0 ? OnlineSession.Ok : OnlineSession.NotFound);
        }

        public virtual bool IsEnabledSafetyProjectForCondDeviceTest()
        {
            return Run(s => s.GetMode("CondDeviceTestSafetyProject") != 0 ? OnlineSession.Ok : OnlineSession.NotFound);
        }

        public virtual void CloseCondDeviceTestRegister()
        {
            Run(s => { s.OpenDialogs.Remove(RegisterDialog); return OnlineSession.Ok; });
        }

        public virtual void CloseCondDeviceTestConfirm()
        {
            Run(s => { s.OpenDialogs.Remove(ConfirmDialog); return OnlineSession.Ok; });
        }

        /// <summary>Without a program database in the stand-in, file and parts step numbers are the same.</summary>
        public virtual bool FileStepNoToPartsStepNo(int lFileStepNo, string szFileName, out int lPartsStepNo, out string szPouName)
        {
            // The outputs are set before the session call, so they are filled even when the method
            // returns false for a missing session.
            lPartsStepNo = lFileStepNo;
            szPouName = szFileName;
            return Run(s => OnlineSession.Ok);
        }

        public virtual bool PartsStepNoToFileStepNo(int lPartsStepNo, string szPouName, out int lFileStepNo, out string szFileName)
        {
            // The same identity mapping in the other direction; the outputs are likewise filled
            // before the session call.
            lFileStepNo = lPartsStepNo;
            szFileName = szPouName;
            return Run(s => OnlineSession.Ok);
        }

        public virtual bool CheckDeviceTypeForCondDeviceTest(string szDeviceName, out bool bSupport)
        {
            // Support depends only on the name being non-empty; the session result decides just
            // the return value.
            bSupport = !string.IsNullOrEmpty(szDeviceName);
            return Run(s => OnlineSession.Ok);
        }

        public virtual bool IsCondDeviceTestRegisterDisp()
        {
            return Run(s => s.OpenDialogs.Contains(RegisterDialog) ? OnlineSession.Ok : OnlineSession.NotFound);
        }

        public virtual bool OpenScanTimeMeasurement(ST_SCANTIME_MEASUREMENT_DISPLAY_DATA stScanTimeDisplayData, ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData)
        {
            return Run(s => { s.OpenDialogs.Add(ScanTimeDialog); return OnlineSession.Ok; });
        }

        public virtual void SetStepDeviceList(List<ST_SCANTIME_STEPLIST> listStepDevice)
        {
            // Replaces the whole list instead of adding to it.
            Run(s => { s.StepDeviceList.Clear(); s.StepDeviceList.AddRange(listStepDevice); return OnlineSession.Ok; });
        }

        public virtual void GetStepDeviceList(out List<ST_SCANTIME_STEPLIST> listStepDevice)
        {
            var list = new List<ST_SCANTIME_STEPLIST>();
            // Copies out each element cast to ST_SCANTIME_STEPLIST; with no session the caller
            // gets an empty list.
            Run(s => { s.StepDeviceList.ForEach(o => list.Add((ST_SCANTIME_STEPLIST)o)); return OnlineSession.Ok; });
            listStepDevice = list;
        }

        public virtual bool GetCurrentSfcActionObjectId(out int iObjectLocalId)
        {
            int id = 0;
            // id is 0 when the mode is absent or there is no session.
            bool ok = Run(s => s.Modes.TryGetValue("SfcActionObjectId", out id) ? OnlineSession.Ok : OnlineSession.NotFound);
            iObjectLocalId = id;
            return ok;
        }
    }

    public partial class DataNavigatorControllerProxy
    {
        public DataNavigatorControllerProxy()
        {
            m_lpcNative = new NavigatorInfoHolder();
        }

        public virtual int SetInitialParameter(int lGroupID, int lCnctID, out int lplReturnCode)
        {
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.Connect(lGroupID, lCnctID));
        }

        /// <summary>Writes the saved memory values (lValueSize bytes, one word each) from the device on.</summary>
        public virtual bool WriteDevice(int lGroupID, int lCnctID, DZDeviceData lpstDeviceData, out int lplReturnCode)
        {
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s =>
            {
                // lValueSize is in bytes, two per word, so an odd trailing byte is dropped.
                // Example: name "D100" with lValueSize 6 writes wValueList[0..2] to "D100",
                // "D100+1" and "D100+2", while lValueSize 5 writes only two words.
                int words = lpstDeviceData.lValueSize / 2;
                for (int i = 0; i < words; i++)
                {
                    s.WriteDevice(i == 0 ? lpstDeviceData.bstrDevName : lpstDeviceData.bstrDevName + "+" + i, lpstDeviceData.wValueList[i]);
                }
                return OnlineSession.Ok;
            }) == OnlineSession.Ok;
        }

        public virtual bool DeviceWriteRunEx(int lGroupID, int lCnctID, uint dwBitLength, uint dwWordLength, uint dwDWordLength, uint dwQWordLength, string lpszBitDevice, string lpszWordDevice, string lpszDWordDevice, string lpszQWordDevice, ushort[] lpwBitValue, ushort[] lpwWordValue, uint[] lpdwDWordValue, ulong[] lpullQWordValue, out int lplReturnCode)
        {
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s =>
            {
                // Writes bit, word, double word and quad word devices in that order, with every
                // value widened to ulong.
                Write(s, lpszBitDevice, dwBitLength, i => lpwBitValue[i]);
                Write(s, lpszWordDevice, dwWordLength, i => lpwWordValue[i]);
                Write(s, lpszDWordDevice, dwDWordLength, i => lpdwDWordValue[i]);
                Write(s, lpszQWordDevice, dwQWordLength, i => lpullQWordValue[i]);
                return OnlineSession.Ok;
            }) == OnlineSession.Ok;
        }

        /// <summary>Device lists come as one string, the names separated by line breaks.</summary>
        private static void Write(OnlineSession s, string devices, uint count, Func<int, ulong> value)
        {
            if (string.IsNullOrEmpty(devices))
            {
                return;
            }
            // Splitting on both CR and LF while dropping empty entries makes "\r\n" act as one
            // break. Only the smaller of count and the number of names gets written:
            // "M0\r\nM1\r\nM2" with count 2 writes M0 and M1.
            string[] names = devices.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < count && i < names.Length; i++)
            {
                s.WriteDevice(names[i], value(i));
            }
        }

        public virtual bool CheckDeviceSize(int lGroupID, int lCnctID, string strDeviceName, out int lplSize, out int lplReturnCode)
        {
            int size = 0;
            // The size is read from the mode named "DeviceSize:" plus the device name, e.g.
            // "DeviceSize:D100".
            bool ok = NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => { size = s.GetMode("DeviceSize:" + strDeviceName); return OnlineSession.Ok; }) == OnlineSession.Ok;
            lplSize = size;
            return ok;
        }

        public virtual bool NeoWhoAreYou(int lGroupID, int lCnctID, int lEntryFlag, int lSelectFlag, int lRmtPassFlag, out int lplReturnCode)
        {
            // Succeeds when the session has a CPU name; the flag arguments are not used.
            return NativeCall.Run(m_lpcNative.Session, out lplReturnCode, s => s.CpuName.Length != 0 ? OnlineSession.Ok : OnlineSession.NotFound) == OnlineSession.Ok;
        }

        public virtual bool ShowNaviErrorMessage(int lGroupID, int lCnctID, int lErrorCode)
        {
            int rc;
            // Stores the code as the last shown error, the same mode
            // CondDeviceTestControllerProxy.ShowErrorMessage writes.
            return NativeCall.Run(m_lpcNative.Session, out rc, s => s.SetMode("LastShownError", lErrorCode)) == OnlineSession.Ok;
        }
    }

    public partial class OffMonControllerProxy
    {
        public OffMonControllerProxy()
        {
            m_lpcNative = new OffMonInfoHolder();
        }

        /// <summary>
        /// Returns false both for a missing session and for a "no" answer, so callers can't tell
        /// the two apart.
        /// </summary>
        private bool Ask(Func<OnlineSession, bool> question)
        {
            OnlineSession s = m_lpcNative.Session;
            return s != null && question(s);
        }

        public virtual int GetGLVWndInfoList(out string culture, out int glvwndcount, out List<string> glvwndtitle, out List<uint> glvwndid)
        {
            // The culture is the current UI culture even when there is no session.
            culture = System.Globalization.CultureInfo.CurrentUICulture.Name;
            glvwndtitle = new List<string>();
            glvwndid = new List<uint>();
            OnlineSession s = m_lpcNative.Session;
            if (s == null)
            {
                glvwndcount = 0;
                return NativeCall.SystemError;
            }
            // Ids and titles are added together, so index i of both lists describes the same
            // window.
            foreach (KeyValuePair<uint, string> window in s.GraphWindows)
            {
                glvwndid.Add(window.Key);
                glvwndtitle.Add(window.Value);
            }
            glvwndcount = glvwndid.Count;
            return OnlineSession.Ok;
        }

        public virtual bool IsOpenGLVWnd(uint glvwndid)
        {
            return Ask(s => s.GraphWindows.ContainsKey(glvwndid));
        }

        public virtual bool IsLoggingMode()
        {
            return Ask(s => s.LoggingMode);
        }

        /// <summary>Leaves logging mode and stops the offline monitor; false when it was not logging.</summary>
        public virtual bool StopOffMonForLogging()
        {
            return Ask(s =>
            {
                // Offline monitoring is cleared only together with logging mode; when not logging,
                // nothing changes.
                if (!s.LoggingMode)
                {
                    return false;
                }
                s.LoggingMode = false;
                s.OfflineMonitoring = false;
                return true;
            });
        }

        public virtual bool IsOfflineMonitoring()
        {
            return Ask(s => s.OfflineMonitoring);
        }

        /// <summary>The stand-in reads no logging file contents: an existing file is of unknown type.</summary>
        public virtual int GetLoggingFileType(string loggingFilePath, ref LoggingFileType type)
        {
            // The session is checked before the file, so a missing session wins over a missing
            // file, and type changes only on success. File.Exists is false for a null or empty
            // path, which therefore gives NotFound.
            if (m_lpcNative.Session == null)
            {
                return NativeCall.SystemError;
            }
            if (!File.Exists(loggingFilePath))
            {
                return OnlineSession.NotFound;
            }
            type = LoggingFileType.LoggingFileType_Unknown;
            return OnlineSession.Ok;
        }
    }
}
