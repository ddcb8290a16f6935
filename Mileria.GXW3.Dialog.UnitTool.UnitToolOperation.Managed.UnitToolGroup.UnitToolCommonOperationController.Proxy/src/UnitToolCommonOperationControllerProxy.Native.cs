/*
 * Forwards the proxy's public calls to a native session reached through the pointer in
 * m_lpcNative. Initialize must run first: it drops any earlier object, loads the module, creates
 * the native controller and calls its Initialize. Every other method except GetErrorMessage passes
 * the IsCreateModule check before touching the native side. When that check fails, the method
 * returns a neutral value such as false, 0, an empty string or array, or IDCANCEL. Calls wrapped
 * in Result store the native last error in m_lErrorCode on failure and clear it on success. Paired
 * open and close methods pass true and then false to the same native call.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController
{
	using System;
	using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;

	/// <summary>
	/// The proxy's calls into the native unit tool layer (each forwards to the native controller
	/// object created by Initialize).
	/// </summary>
	public partial class UnitToolCommonOperationControllerProxy
	{
		/// <summary>
		/// Looked up from m_lpcNative on every access, so each use sees the object created by the
		/// latest Initialize. Every member reads it only after the IsCreateModule check has passed.
		/// </summary>
		private unsafe UnitToolSession Native
		{
			get { return UnitToolNativeModule.Session(m_lpcNative); }
		}

		/// <summary>Releases the native object and the module and forgets the connection.</summary>
		private unsafe void ReleaseModule()
		{
			// The null test lets this run twice, or before any Initialize, and then it only resets
			// the fields.
			if (null != m_lpcNative)
			{
				UnitToolNativeModule.Release(m_lpcNative);
				m_lpcNative = null;
			}
			// The handle, group and connection IDs and the stored error are all zeroed. This keeps
			// values from a previous session out of the next Initialize.
			m_hModule = null;
			m_lDNaviFunctionGroupID = 0;
			m_lDNaviFunctionCnctID = 0;
			m_lErrorCode = 0;
		}

		/// <summary>
		/// Returns the native result unchanged and keeps m_lErrorCode in step: true sets it to 0,
		/// and false stores Native.LastError cast to int. It reads Native, so it only appears on
		/// the right of an IsCreateModule() &amp;&amp; chain.
		/// </summary>
		private bool Result(bool result)
		{
			m_lErrorCode = result ? 0 : (int)Native.LastError;
			return result;
		}

		public unsafe bool Initialize()
		{
			// Releasing first lets Initialize be called again over an existing session without
			// keeping the earlier native object alive.
			ReleaseModule();
			m_hModule = (global::HINSTANCE__*)UnitToolNativeModule.LoadModule();
			m_lpcNative = UnitToolNativeModule.Create<global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup.UnitToolCommonOperationController.IUnitToolCommonOperationController>();
			// The && short-circuits: if the module was not created, the native Initialize never
			// runs and false is returned. This call is not wrapped in Result, so m_lErrorCode
			// stays at the 0 set by ReleaseModule.
			return IsCreateModule() && Native.Initialize();
		}

		public int DoModal()
		{
			// Without a module the result is IDCANCEL, the same value a cancelled dialog gives.
			return IsCreateModule() ? Native.DoModal() : UnitToolSession.IDCANCEL;
		}

		public void SetTitle(string lpszTitle)
		{
			if (IsCreateModule())
			{
				// A null title is passed on as an empty string.
				Native.Title = lpszTitle ?? string.Empty;
			}
		}

		public void SetCodeFilterAry(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] stCodeFilterAry, bool bWritableOnly)
		{
			// A null array is passed with size 0 instead of failing on Length.
			SetCodeFilterAry(stCodeFilterAry, (null == stCodeFilterAry) ? 0 : stCodeFilterAry.Length, bWritableOnly);
		}

		private void SetCodeFilterAry(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] stCodeFilterAry, int nSize, bool bWritableOnly)
		{
			if (IsCreateModule())
			{
				// The size is clamped to the array length, so it never indexes past the array's
				// end. For example, nSize 5 with 3 entries copies 3 codes. A null array yields an
				// empty filter, which is still sent to the native side.
				uint[] codes = new uint[(null == stCodeFilterAry) ? 0 : Math.Min(nSize, stCodeFilterAry.Length)];
				for (int i = 0; i < codes.Length; i++)
				{
					// Only each entry's wProperCode reaches the native filter.
					codes[i] = stCodeFilterAry[i].wProperCode;
				}
				Native.SetCodeFilter(codes, bWritableOnly);
			}
		}

		public string GetUnitName()
		{
			return IsCreateModule() ? Native.Selected.UnitName : string.Empty;
		}

		public uint GetProperCode()
		{
			return IsCreateModule() ? Native.Selected.ProperCode : 0;
		}

		public bool SetInitialParameter(ref int lplReturnCode)
		{
			return IsCreateModule() && Result(Native.SetInitialParameter(ref lplReturnCode));
		}

		public bool NeoWhoAreYou(ref int cncttype, int lEntryFlag, string lpbstrCpuStr, int lSelectFlag, ref int lplCpuCnt, ref int lplCpuNo, ref uint lpwCpuSystem, int lRmtPassFlag, ref uint lplExtCpuCode, ref int lplReturnCode)
		{
			return IsCreateModule() && Result(Native.WhoAreYou(ref lplCpuCnt, ref lplCpuNo, ref lpwCpuSystem, ref lplExtCpuCode, ref lplReturnCode));
		}

		public bool DeviceReadOpen(ref int lplReturnCode)
		{
			// Open(false, true) begins a read session, and DeviceReadClose ends it with
			// Open(false, false). The write pair passes true as the first argument instead. These
			// open and close calls are not wrapped in Result, so m_lErrorCode keeps its previous
			// value after them.
			return IsCreateModule() && Native.Open(false, true, ref lplReturnCode);
		}

		public bool DeviceReadRun(ulong ulBitLength, ulong ulWordLength, ulong ulDWordLength, ulong ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ref ushort[] usBitValueList, ref ushort[] usWordValueList, ref ulong[] ulDWordValueList, ref ulong[] ulQWordValueList, int lErrorCheck, ref int lplReturnCode)
		{
			// The four lengths and device strings go through in bit, word, double-word and
			// quad-word order. The four ref arrays follow the same order. The native error-check
			// flag is passed as false.
			return IsCreateModule() && Result(Native.Read(ulBitLength, ulWordLength, ulDWordLength, ulQWordLength, szBitDevice, szWordDevice, szDWordDevice, szQWordDevice, ref usBitValueList, ref usWordValueList, ref ulDWordValueList, ref ulQWordValueList, false, ref lplReturnCode));
		}

		public bool DeviceReadClose(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.Open(false, false, ref lplReturnCode);
		}

		public bool DeviceWriteOpen(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.Open(true, true, ref lplReturnCode);
		}

		public bool DeviceWriteRun(ulong ulBitLength, ulong ulWordLength, ulong ulDWordLength, ulong ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ushort[] usBitValueList, ushort[] usWordValueList, ulong[] ulDWordValueList, ulong[] ulQWordValueList, ref int lplReturnCode)
		{
			// Same layout as DeviceReadRun, but the value arrays are passed as inputs rather than
			// by ref.
			return IsCreateModule() && Result(Native.Write(ulBitLength, ulWordLength, ulDWordLength, ulQWordLength, szBitDevice, szWordDevice, szDWordDevice, szQWordDevice, usBitValueList, usWordValueList, ulDWordValueList, ulQWordValueList, false, ref lplReturnCode));
		}

		public bool DeviceWriteClose(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.Open(true, false, ref lplReturnCode);
		}

		public bool ShowNaviErrorMessage()
		{
			return IsCreateModule() && Native.ShowLastError();
		}

		public bool GetErrorMessage(uint dwCode, ref string lpszMessage)
		{
			// Needs no module: the text comes from the static UnitToolSession.Message, so this
			// method always returns true.
			lpszMessage = UnitToolSession.Message(dwCode);
			return true;
		}

		public bool GetLastError(ref uint lpdwErrorCode)
		{
			if (!IsCreateModule())
			{
				return false;
			}
			// Reads Native.LastError directly rather than the m_lErrorCode copy that Result keeps.
			lpdwErrorCode = Native.LastError;
			return true;
		}

		public bool GetStatus(ref int lpnCPUStates)
		{
			if (!IsCreateModule())
			{
				return false;
			}
			lpnCPUStates = Native.Controller.CpuStatus;
			return true;
		}

		public bool SetSpecialUnitReadArea(int lStartIO, int lAddrees, int lReadSize, int loffset)
		{
			return IsCreateModule() && Native.SetReadArea(lStartIO, lAddrees, lReadSize, loffset);
		}

		public bool SetSpecialUnitWriteArea(int lStartIO, int lAddrees, int loffset)
		{
			return IsCreateModule() && Native.SetWriteArea(lStartIO, lAddrees, loffset);
		}

		public bool Open(ref int lplFileSize, short sOpenFlag, string lpszFileName, short sFileType, string lpszDrive, short sGroup, int lStart, int lEnd, int lRunStep, int lStartIO, ref byte[] lpMemoryData, int lZRFlag, int lZRDeviceNumber, bool bShowMessage, ref bool lpbShowedMessage)
		{
			// The && order decides the message. It is shown only when the call failed and
			// bShowMessage is true. lpbShowedMessage then reports whether showing it succeeded; in
			// every other case it is false and nothing is shown.
			bool result = IsCreateModule() && Result(Native.OpenFile(sOpenFlag, lpszFileName, ref lplFileSize));
			lpbShowedMessage = !result && bShowMessage && ShowNaviErrorMessage();
			return result;
		}

		public bool Write(byte[] lpbData, int lSize, bool bShowMessage, ref bool lpbShowedMessage)
		{
			// Same result and message handling as Open, applied to the native file write.
			bool result = IsCreateModule() && Result(Native.FileWrite(lpbData, lSize));
			lpbShowedMessage = !result && bShowMessage && ShowNaviErrorMessage();
			return result;
		}

		public bool Read(byte[] lpbData, int lSize, ref int lplReadSize, bool bShowMessage, ref bool lpbShowedMessage)
		{
			bool result = IsCreateModule() && Result(Native.FileRead(lpbData, lSize, ref lplReadSize));
			lpbShowedMessage = !result && bShowMessage && ShowNaviErrorMessage();
			return result;
		}

		public bool Close(bool bShowMessage, ref bool lpbShowedMessage)
		{
			bool result = IsCreateModule() && Result(Native.FileClose());
			lpbShowedMessage = !result && bShowMessage && ShowNaviErrorMessage();
			return result;
		}

		public bool GetProgress(ref int lplProgress, bool bShowMessage, ref bool lpbShowedMessage)
		{
			bool result = IsCreateModule() && Result(Native.Progress(ref lplProgress));
			lpbShowedMessage = !result && bShowMessage && ShowNaviErrorMessage();
			return result;
		}

		public bool MMRandomDeviceCreate(ref int lplReturnCode)
		{
			// Passes true to RandomCreate, and MMRandomDeviceCreateClose passes false to the same
			// call.
			return IsCreateModule() && Native.RandomCreate(true, ref lplReturnCode);
		}

		public bool MMRandomDeviceCreateClose(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.RandomCreate(false, ref lplReturnCode);
		}

		public bool MMRandomDeviceCrtOpen(int lCycleTime, ref int lplReturnCode)
		{
			// Makes the same native call as MMRandomDeviceCreate.
			return IsCreateModule() && Native.RandomCreate(true, ref lplReturnCode);
		}

		public bool MMRandomDeviceCrtOpenClose(ref int lplReturnCode)
		{
			// Ends with RandomStop(false), the same call MMRandomDeviceStop makes.
			// MMRandomDeviceDeleteAll differs only by passing true.
			return IsCreateModule() && Native.RandomStop(false, ref lplReturnCode);
		}

		public bool MMRandomDeviceGetValue(ref ulong ulBitLength, ref ulong ulWordLength, ref ulong ulDWordLength, ref ulong ulQWordLength, ref ushort[] usBitValueList, ref ushort[] usWordValueList, ref ulong[] ulDWordValueList, ref ulong[] ulQWordValueList, ref int lplReturnCode)
		{
			// The lengths and the four arrays are passed by ref so the native side can set them,
			// in bit, word, double-word and quad-word order.
			return IsCreateModule() && Result(Native.RandomGetValue(ref ulBitLength, ref ulWordLength, ref ulDWordLength, ref ulQWordLength, ref usBitValueList, ref usWordValueList, ref ulDWordValueList, ref ulQWordValueList, ref lplReturnCode));
		}

		public bool MMRandomDeviceStart(ulong ulBitLength, ulong ulWordLength, ulong ulDWordLength, ulong ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ref int lplReturnCode)
		{
			return IsCreateModule() && Result(Native.RandomStart(ulBitLength, ulWordLength, ulDWordLength, ulQWordLength, szBitDevice, szWordDevice, szDWordDevice, szQWordDevice, ref lplReturnCode));
		}

		public bool MMRandomDeviceStop(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.RandomStop(false, ref lplReturnCode);
		}

		public bool MMRandomDeviceDeleteAll(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.RandomStop(true, ref lplReturnCode);
		}

		public bool GetSystemInformationData(ushort usSystemNo, int lUnitNo, ref int lplSize, ref byte[] lpvSystemData, ref int lplReturnCode)
		{
			return IsCreateModule() && Result(Native.SystemInformation(usSystemNo, lUnitNo, ref lplSize, ref lpvSystemData, ref lplReturnCode));
		}
		public int GetUnitNo()
		{
			return IsCreateModule() ? Native.Selected.UnitNo : 0;
		}

		public uint GetCorrProperCode()
		{
			return IsCreateModule() ? Native.Selected.CorrProperCode : 0;
		}

		public uint[] GetCorrProperCodeAry()
		{
			// Returns a clone, so a caller changing the array cannot alter the selection's own
			// array. Without a module the result is an empty array rather than null.
			return IsCreateModule() ? (uint[])Native.Selected.CorrProperCodes.Clone() : new uint[0];
		}

		public ushort GetStartIO()
		{
			// StartIO and SlotNo are narrowed to ushort by an explicit cast.
			return IsCreateModule() ? (ushort)Native.Selected.StartIO : (ushort)0;
		}

		public string GetStartIOString()
		{
			return IsCreateModule() ? Native.Selected.StartIOString : string.Empty;
		}

		public ushort GetSlotNoIO()
		{
			return IsCreateModule() ? (ushort)Native.Selected.SlotNo : (ushort)0;
		}

		public bool IsWritable()
		{
			return IsCreateModule() && Native.Selected.Writable;
		}

		public bool GetVersionflg()
		{
			return IsCreateModule() && Native.Selected.VersionFlag;
		}

		public bool DeviceAllReadOpen(ref int lplReturnCode)
		{
			// The All variants repeat the read and write pairs with OpenAll(write, open). Each run
			// takes a single device string and a single value list.
			return IsCreateModule() && Native.OpenAll(false, true, ref lplReturnCode);
		}

		public bool DeviceAllReadRun(ulong ulLength, string szDevice, ref ulong[] ulValueList, ref int lplReturnCode)
		{
			// Read and write share RunAll: false here selects read, and the write version passes
			// true. Both take the value list by ref.
			return IsCreateModule() && Result(Native.RunAll(false, ulLength, szDevice, ref ulValueList, ref lplReturnCode));
		}

		public bool DeviceAllReadClose(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.OpenAll(false, false, ref lplReturnCode);
		}

		public bool DeviceAllWriteOpen(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.OpenAll(true, true, ref lplReturnCode);
		}

		public bool DeviceAllWriteRun(ulong ulLength, string szDevice, ref ulong[] ulValueList, ref int lplReturnCode)
		{
			return IsCreateModule() && Result(Native.RunAll(true, ulLength, szDevice, ref ulValueList, ref lplReturnCode));
		}

		public bool DeviceAllWriteClose(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.OpenAll(true, false, ref lplReturnCode);
		}

		public bool ResetMMErrorFilter(ref int lplReturnCode)
		{
			// Resetting means setting the MM error to 0, the same as calling SetMMLastErrorCode
			// with 0.
			return IsCreateModule() && Native.SetMMError(0, ref lplReturnCode);
		}

		public bool SetMMLastErrorCode(int lErrorCode, ref int lplReturnCode)
		{
			return IsCreateModule() && Native.SetMMError(lErrorCode, ref lplReturnCode);
		}

		public bool GetMMLastErrorCode(ref int lplErrorCode, ref int lplReturnCode)
		{
			if (!IsCreateModule())
			{
				return false;
			}
			lplErrorCode = Native.MMLastError;
			// The return code is set to 0 here because no native call with a return code is made.
			lplReturnCode = 0;
			return true;
		}

		public bool GetSystemMonitorDataOpenForX(ref int lplReturnCode)
		{
			// Unlike the other open and close pairs, the open here is wrapped in Result while the
			// close is not.
			return IsCreateModule() && Result(Native.OpenSystemMonitor(true, ref lplReturnCode));
		}

		public bool GetSystemMonitorDataRunForX(int lInfoNo, int lSlotNo, int lErrorFlag, ref int lplFilled, ref byte[] lpbyData, ref byte[] lpbyDetail, ref int lplReturnCode)
		{
			return IsCreateModule() && Result(Native.SystemMonitor(lInfoNo, lSlotNo, ref lplFilled, ref lpbyData, ref lplReturnCode));
		}

		public bool GetSystemMonitorDataCloseForX(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.OpenSystemMonitor(false, ref lplReturnCode);
		}

		public bool GetLSBuiltInUnitDataOpen(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.OpenBuiltIn(true, ref lplReturnCode);
		}

		public bool GetLSBuiltInUnitDataRun(int lIONumber, int lAddress, int lSize, ref byte[] lpbyData, ref int lplReturnCode)
		{
			// Get and Set share the native BuiltIn call, with false for read and true for write.
			// Both pass the data by ref.
			return IsCreateModule() && Result(Native.BuiltIn(false, lIONumber, lAddress, lSize, ref lpbyData, ref lplReturnCode));
		}

		public bool SetLSBuiltInUnitDataRun(int lIONumber, int lAddress, int lSize, ref byte[] lpbyData, ref int lplReturnCode)
		{
			return IsCreateModule() && Result(Native.BuiltIn(true, lIONumber, lAddress, lSize, ref lpbyData, ref lplReturnCode));
		}

		public bool GetLSBuiltInUnitDataClose(ref int lplReturnCode)
		{
			return IsCreateModule() && Native.OpenBuiltIn(false, ref lplReturnCode);
		}

		public bool QUnitRandomWriteAreaStart(ref int lplAddress, ref ushort lpwSize, int lIONumber, int lDestinationIONumber, ref int lplReturnCode)
		{
			// The area start passes true and the area end passes false to the same native QArea
			// call.
			return IsCreateModule() && Result(Native.QArea(true, ref lplReturnCode));
		}

		public bool QUnitRandomWriteRun(byte bBlockSize, ref int lpBlockAddress, ref ushort lpBlockSize, ref byte[] lpBlockData, int lIONumber, int lDestinationIONumber, ref int lplReturnCode)
		{
			// The current block address, size and data are passed by value, so this call leaves
			// the ref arguments unchanged.
			return IsCreateModule() && Result(Native.QWrite(lpBlockAddress, lpBlockSize, lpBlockData, lIONumber, ref lplReturnCode));
		}

		public bool QUnitRandomWriteAreaEnd(ref int lplAddress, ref ushort lpwSize, int lIONumber, int lDestinationIONumber, ref int lplReturnCode)
		{
			return IsCreateModule() && Result(Native.QArea(false, ref lplReturnCode));
		}

		public bool QUnitRandomRead(ref int lplAddress, ref ushort lpwSize, byte bBlockSize, int lIONumber, int lDestinationIONumber, int lReciveDataSize, ref int lplReturnCode)
		{
			// Address and size are passed by value to QRead, so their ref arguments are not
			// changed here.
			return IsCreateModule() && Result(Native.QRead(lplAddress, lpwSize, lIONumber, ref lplReturnCode));
		}

		public void SetDriveData(ushort wDrive)
		{
			if (IsCreateModule())
			{
				Native.Drive = wDrive;
			}
		}

		public bool GetDriveData(ref ushort lpwDrive)
		{
			if (!IsCreateModule())
			{
				return false;
			}
			lpwDrive = Native.Drive;
			return true;
		}

		public bool GetSize(ref int lplSize)
		{
			// Also fails when the session has no File, and in that case lplSize keeps its previous
			// value.
			if (!IsCreateModule() || null == Native.File)
			{
				return false;
			}
			lplSize = Native.File.Length;
			return true;
		}

	}
}
