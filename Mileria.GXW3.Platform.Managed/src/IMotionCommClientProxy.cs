/*
 * Declares a managed contract for a communication client. A native pointer is handed over through
 * SetCommClient and returned through GetCommClient. Alongside these sit Open, Close, file
 * transfer, dynamic label, direct device, block and random monitor members. Structured arguments
 * are typed as ValueType, so callers box structs such as those in MotionCommStruct.cs and
 * implementations must unbox them to the type they expect. Every member returns an int status
 * except the two bool members, whose results are marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Platform.Managed
{
    public interface IMotionCommClientProxy
    {
		// 初期処理
		// ネイティブへポインタを通知し、
		// MotionCommをオープン状態とする
		int SetCommClient(IntPtr NativePtr);

		// 終了処理	
		// MotionCommをクローズ状態とし、
		// Managedリソースをアンマネージリソースで管理する
		IntPtr GetCommClient();
		
		// リモートパスワードを設定する
		int SetRemotePassword(string szPassword);
		
		// 親ハンドルを設定する
		int SetParentWindow(IntPtr hWnd);
		
		// リモートパスワードを取得する
		int GetRemotePassword(ref string szPassword);
		
		// 初期化
		int Open(int lCycleTime, IntPtr hWnd, ValueType stComOpen);

		// 初期化複数IO対応
		int Open(int lCpuType , int lUnitIONumber , ValueType stComOpen);

		// クローズ
		int Close();
		
		// CPUの型名取得
		int CheckCPUType(int lEntryFlag, ref int lAboutCpuType, ref int lCodeSize, ref ushort wExtendedCode, ref string szCpuName);
		
		// 転送設定
		int SetDrive(int lDriveName);

		// ファイル読み込み指定
		int ReadFile(string szFileName, ushort wFileType);

		// ファイル読み込みサイズ取得
		int GetSizeFile(ref int lSize);

		// ファイルデータ取得
		int GetDataFile(ref int lOffset, ref int lSize, ref byte[] vFileData);

		// リスト取得
		int ReadFileList(string szDirectoryName);
		
		// リスト取得
		int GetFileList(ref int lCount, ref STWFILELIST_LFN_MANAGE[] stFileList);
		
		// リスト解放
		int FreeFileList();
		
		// エラー情報取得
		int GetLastErrorFile();
		
		// 状態取得
		int IsAccessFile();
		
		// 進行状況取得
		int GetProgressFile(ref int lProgress);
		
		// ダイナミックラベル情報
		int ReadDynamicLabelInformation(string[] szLabelArray, string[] szExtendNameArray);
		
		// ダイナミックラベル情報取得
		int GetDynamicLabelInformation(ref ulong ullLabelCheckData, ref int lCount, ref ValueType[] stDynamicLabelInfo);
		
		// ダイナミックラベル確認用データ設定
		int SetDynamicLabelCheckData(ulong ullLabelCheckData);
		
		/// ソースデバイスと演算子を文字列として返す関数
		int ChangeEDevToText(ValueType stEDevCode, byte ucCheckMode ,ref string wcText);
		
		// デバイター設定
		int ReadDirectRandom(string[] szBitDevice, string[] szWordDevice, string[] szDWordDevice, string[] szQWordDevice, int lErrorCheck, ref UInt16[] wBitValue, ref UInt16[] wWordValue, ref uint[] dwDWordValue, ref ulong[] ullQWordValue);
		
		// デバイス書き込み
		int WriteDirectRandom(string[] szBitDevice, string[] szWordDevice, string[] szDWordDevice, string[] szQWordDevice, UInt16[] wBitValue, UInt16[] lpwWordValue, uint[] dwDWordValue, ulong[] ullQWordValue);
		
		/// <summary>
		/// Block definitions arrive as a boxed ValueType array with wBlockSize given separately;
		/// GetValueBlocks takes the same size and returns the array by ref.
		/// </summary>
		int SetDeviceBlocks(ushort wBlockSize, ValueType[] stDeviceBlocks);
		
		int GetValueBlocks(ushort wBlockSize, ref ValueType[] stDeviceBlocks);
		
		// デバイス一括読込み
		int ReadBlocks();
		
		// デバイス一括クリア
		int DeleteAllBlocks();
		
		/// <summary>
		/// Adds devices with one string array per width; GetMonitorValueRandom returns values in
		/// the same four widths.
		/// </summary>
		int MonitorAddDeviceRandom(string[] szBitDevice, string[] szWordDevice, string[] szDWordDevice, string[] szQWordDevice);
		
		int MonitorEntryRandom();

		int MonitorFreeRandom();

		/// <summary>
		/// ランダムデバイスのモニタ開始
		/// </summary>
		int MonitorStartRandom();
		
		int MonitorStopRandom();
		
		/// <summary>
		/// The four lengths come back separately from the four ref arrays, so an implementation can
		/// report counts without resizing the caller's arrays.
		/// </summary>
		int GetMonitorValueRandom(ref uint dwBitLength, ref uint lpdwWordLength, ref uint lpdwDWordLength, ref uint lpdwQWordLength, ref UInt16[] wBitValue, ref UInt16[] wWordValue, ref uint[] dwDWordValue, ref ulong[] ullQWordValue);
		
		int DeleteAllRandom();
		
		/// <summary>
		/// The random and block groups each have their own last-error, access-state and progress
		/// members of the same shape.
		/// </summary>
		int GetLastErrorRandom();
		
		int IsAccessRandom();
		
		int GetProgressRandom(ref int lProgress);
		
		int GetLastErrorBlock();
		
		int IsAccessBlock();
		
		int GetProgressBlock(ref int lProgress);

		/// Invalid Username OR Password Response が出ているか
		/// lErrorCode. EntryLastError で取得したErrorCode を指定
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsRemotePasswordError(int lErrorCode);
		
		/// SessionNoとSessionIDを取得する。
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetSessionInfo(ref UInt16 wSessionNo, Byte[] lpucSessionID);
    }
}
