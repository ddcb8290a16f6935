/*
 * Declares what a unit tool controller offers: dialog setup and the results the user selected,
 * connection checks, device reads and writes, memory communication, random access device
 * monitoring and retrieval of unit information. Results reach the caller through ref parameters.
 * Many members return a bool and also pass a numeric code back through lplReturnCode. Device reads
 * and writes are each split into Open, Run and Close members. Random access monitoring is split
 * into create, cycle registration, start, get value, stop and delete members.
 */
using System;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV
{
	/// <summary>
	/// Only a contract. Each ref parameter lets the implementation pass a value back to the caller,
	/// and for a ref array that can be a new array.
	/// </summary>
	public interface IUnitToolCommonOperationControllerFXV
	{
		// ---------------------------------------------
		// ユニットツールダイアログ実行
		// ---------------------------------------------
		// セットアップドライバ再現環境初期化処理
		bool Initialize();

		// ダイアログ表示処理
		int DoModal();

		// タイトルの設定
		void SetTitle(string lpszTitle);	// テストプログラム毎にタイトルを変えて使うため

		// コード全体表示かどうかの設定
		// ※読み取り（書き込み可能）に限定する場合はこちらを使用すること。
		void SetCodeFilterAry(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] stCodeFilterAry, bool bWritableOnly);
		/// <summary>
		/// This overload takes an explicit element count, nSize, with the array. The overload above
		/// takes only the array.
		/// </summary>
		void SetCodeFilterAry(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] stCodeFilterAry, int nSize, bool bWritableOnly);

		// ユニット名の取得
		string GetUnitName();

		// 選択された機種の取得
		string GetDeviceModel();

		// 選択されたアドレスの取得
		uint GetAdpNo();

		// 選択されたチャネル数の取得
		uint GetChCnt();

		// 選択されたコードの取得
		uint GetProperCode();

		// 接続情報をセットする
		bool SetInitialParameter(ref int lplReturnCode);

		// 接続対象チェック
		bool NeoWhoAreYou(ref int cncttype, int lEntryFlag, string lpbstrCpuStr, int lSelectFlag, ref int lplCpuCnt, ref int lplCpuNo, ref uint lpwCpuSystem, int lRmtPassFlag, ref uint lplExtCpuCode, ref int lplReturnCode);

		// デバイスを読み取る
		bool DeviceReadOpen(ref int lplReturnCode);
		/// <summary>
		/// Handles four device widths side by side: each length argument pairs with the device
		/// string of the same width and with the value array of that width. Bit and word values
		/// come back in UInt16 arrays, and double and quad word values in UInt64 arrays. Because
		/// the arrays are passed by ref, the implementation may hand back new arrays.
		/// </summary>
		bool DeviceReadRun(
			ulong ulBitLength, ulong ulWordLength,
			ulong ulDWordLength, ulong ulQWordLength,
			string szBitDevice, string szWordDevice,
			string szDWordDevice, string szQWordDevice,
			ref UInt16[] usBitValueList, ref UInt16[] usWordValueList,
			ref UInt64[] ulDWordValueList, ref UInt64[] ulQWordValueList,
			int lErrorCheck, ref int lplReturnCode
		);
		/// <summary>
		/// Pairs with DeviceReadOpen and reports its code through lplReturnCode, as the other two
		/// read members do.
		/// </summary>
		bool DeviceReadClose(ref int lplReturnCode);

		// デバイスを書き込む
		bool DeviceWriteOpen(ref int lplReturnCode);
		/// <summary>
		/// Uses the same four-width layout as DeviceReadRun, but the value arrays are passed by
		/// value. The caller therefore supplies filled arrays and never gets a new array back. This
		/// member has no error check flag.
		/// </summary>
		bool DeviceWriteRun(
			ulong ulBitLength, ulong ulWordLength, ulong ulDWordLength, ulong ulQWordLength,
			string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice,
			UInt16[] usBitValueList, UInt16[] usWordValueList, UInt64[] ulDWordValueList, UInt64[] ulQWordValueList,
			ref int lplReturnCode
		);
		/// <summary>
		/// Pairs with DeviceWriteOpen.
		/// </summary>
		bool DeviceWriteClose(ref int lplReturnCode);

		// 最後のエラーメッセージを表示する
		bool ShowNaviErrorMessage();

		// 各関数から取得するメッセージを取得
		bool GetErrorMessage(uint dwCode, ref string lpszMessage);

		// 最後のエラーコード取得
		bool GetLastError(ref uint lpdwErrorCode);

		// CPUの状態を取得
		bool GetStatus(ref int lpnCPUStates);

		// 特殊ユニットのメモリリード範囲の指定（メモリ通信、読み出し）
		bool SetSpecialUnitReadArea(int lStartIO, int lAddrees, int lReadSize, int loffset);

		// 特殊ユニットのメモリライト範囲の指定（メモリ通信、書き込み）
		bool SetSpecialUnitWriteArea(int lStartIO, int lAddrees, int loffset);

		// オープン処理
		bool Open(
			ref int lplFileSize, short sOpenFlag, string lpszFileName, short sFileType,
			string lpszDrive, short sGroup, int lStart, int lEnd, int lRunStep,
			int lStartIO, ref byte[] lpMemoryData, int lZRFlag,
			int lZRDeviceNumber, bool bShowMessage, ref bool lpbShowedMessage
		);

		// データ書き込み
		bool Write(byte[] lpbData, int lSize, bool bShowMessage, ref bool lpbShowedMessage);

		// データ読み込み、
		bool Read(byte[] lpbData, int lSize, ref int lplReadSize, bool bShowMessage, ref bool lpbShowedMessage);

		// 終了処理
		bool Close(bool bShowMessage, ref bool lpbShowedMessage);

		// 進捗状況取得
		bool GetProgress(ref int lplProgress, bool bShowMessage, ref bool lpbShowedMessage);

		// ランダムアクセスデバイスを生成する
		bool MMRandomDeviceCreate(ref int lplReturnCode);

		// ランダムアクセスデバイスを開放する
		bool MMRandomDeviceCreateClose(ref int lplReturnCode);

		// ランダムアクセスデバイスの変換周期を登録する
		bool MMRandomDeviceCrtOpen(int lCycleTime, ref int lplReturnCode);

		// ランダムアクセスデバイスの変換周期登録を解除する
		bool MMRandomDeviceCrtOpenClose(ref int lplReturnCode);

		// 読み取ったランダムアクセスデバイスの値を返す
		bool MMRandomDeviceGetValue(
			ref UInt64 ulBitLength, ref UInt64 ulWordLength, ref UInt64 ulDWordLength, ref UInt64 ulQWordLength,
			ref UInt16[] usBitValueList, ref UInt16[] usWordValueList,
			ref UInt64[] ulDWordValueList, ref UInt64[] ulQWordValueList,
			ref int lplReturnCode
		);

		// ランダムアクセスデバイスの読み取りを開始する
		bool MMRandomDeviceStart(
			UInt64 ulBitLength, UInt64 ulWordLength, UInt64 ulDWordLength, UInt64 ulQWordLength,
			string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice,
			ref int lplReturnCode
		);

		// ランダムアクセスデバイスの読み取りを終了する
		bool MMRandomDeviceStop(ref int lplReturnCode);

		// ランダムアクセスデバイスを全て削除する
		bool MMRandomDeviceDeleteAll(ref int lplReturnCode);

		// FXVユニットからの情報取得
		bool GetSystemInformationData(UInt16 usSystemNo, int lUnitNo, ref int lplSize, ref byte[] lpvSystemData, ref int lplReturnCode);
	}
}
