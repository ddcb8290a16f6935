/*
 * Runs an automatic device detection exchange with a special unit through the inherited cWrapper
 * connection and returns the detected entries as a list. DetectDeviceData shows a modal progress
 * dialog on the calling thread while SubThreadDetectDeviceData runs on a task. The two share a
 * MILALIAProgressParamForDetectDeviceData that carries the dialog, the message viewer, the
 * language and the result list. The worker opens the connection, reads the system information size
 * to set m_iUserAreaOffset, checks the firmware version and the accept trigger, writes the request
 * trigger, and polls until the unit reports completion; it then checks the result code and the
 * owner IP before reading the records. Every word read or write after InitUserAreaOffset is
 * addressed relative to that offset, so the offset must be set first. Many refusal paths set a
 * viewer message and still return SUCCESS, so callers must check the viewer as well as the code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Communication.Easysocket;

namespace Mileria.SOLNORIA.Protocol.EIP
{
	/// <summary>	
	/// MNCEIP自動検出データ取得クラス
	/// </summary>
	public class MILALIADetectDeviceDataCtrl : SOLNORIADetectDeviceDataCtrl
	{
		/// <summary>
		/// Start I/O number passed as the first argument to every ReadSpecialUnit and
		/// WriteSpecialUnit call in this class.
		/// </summary>
		private int m_iStartIO;
		/// <summary>
		/// Expected owner address; SubThreadDetectDeviceData stops before reading records when the
		/// address read from the unit differs from it.
		/// </summary>
		private System.Net.IPAddress m_cOwnerStationIPAddress;
		/// <summary>
		/// Byte offset of the user area, set by InitUserAreaOffset and added by the word helpers
		/// and GetDeviceData; it stays 0 until that call succeeds.
		/// </summary>
		private int m_iUserAreaOffset;

		/// <summary>
		/// Stores the start I/O and the owner address and passes the remaining arguments to the
		/// base class; m_iUserAreaOffset is not set here.
		/// </summary>
		public MILALIADetectDeviceDataCtrl(string strLanguage, SOLNORIAEasysocketOpenData cOpenData
			, int iStartIO, System.Net.IPAddress cOwnerStationIPAddress, bool bCSRegistryFlag, ushort usSessionNo, byte[] byteSessionIDArray)
			: base( strLanguage, cOpenData, bCSRegistryFlag, usSessionNo, byteSessionIDArray )
		{
			m_iStartIO = iStartIO;
			m_cOwnerStationIPAddress = cOwnerStationIPAddress;
		}

		/// <summary>
		/// 終了（派生先でオーバーライドして個別の終了を書く場合変数は戻しておくこと）
		/// </summary>
		public override void Terminate()
		{
			base.Terminate();
		}

		/// <summary>
		/// DetectDeviceData取得
		/// </summary>
		/// <param name="cDetectDeviceDataList">取得データ</param>
		/// <param name="cMessageResult">メッセージ表示用</param>
		/// <returns>状態コード</returns>
		public uint DetectDeviceData(out List<MILALIADetectDeviceData> cDetectDeviceDataList, IMNCMessageViewer cMessageResult)
		{
			// Assigned before any check so the out parameter is set on every path; it stays null
			// when the viewer is null.
			cDetectDeviceDataList = null;

			try{
				if (null == cMessageResult) {
					return SOLNORIAReturnCode.INVALID_ARGS;
				}
				
				// From here on the caller receives at least an empty list, even on the
				// SYSTEM_ERROR return just below.
				cDetectDeviceDataList = new List<MILALIADetectDeviceData>();

				if (null == cWrapper) {
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				SOLNORIAProgressDlg cProgressDlg = null;
				// ShowDialog blocks this thread until the dialog closes, so the detection work
				// runs on a task started before the dialog is shown.
				using (cProgressDlg = new SOLNORIAProgressDlg(true))
				{
					MILALIAProgressParamForDetectDeviceData progressParam = new MILALIAProgressParamForDetectDeviceData(cProgressDlg, cMessageResult, strLanguage);
					// サブスレッドで動く部分を分割する
					using (System.Threading.Tasks.Task<uint> task = System.Threading.Tasks.Task.Factory.StartNew<uint>(SubThreadDetectDeviceData, progressParam))
					{
						// プログレス表示開始
						DialogResult ret = cProgressDlg.ShowDialog();
						
						// Waits for the worker after the dialog closes, so the result code and the
						// shared list are complete before they are read.
						task.Wait();
						// An Abort from the dialog returns the task's code unchanged, which can be
						// SUCCESS, and the caller then keeps the empty list.
						if( SOLNORIAReturnCode.SUCCESS != task.Result || DialogResult.Abort == ret ){
							return task.Result;
						}

						// The worker stores a list only on the full success path; early exits that
						// only set a message leave it null, so the empty list from above is kept.
						cDetectDeviceDataList = progressParam.cDetectDeviceDataList ?? cDetectDeviceDataList;
					}
				}
			}
			catch {
				// Any exception here, including one from the dialog or from task.Wait, is reported
				// as SYSTEM_ERROR.
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		//	サブスレッド以下

		/// <summary>
		/// ユーザエリアオフセット値の初期化
		/// </summary>
		/// <returns>状態コード</returns>
		private uint InitUserAreaOffset()
		{
			try{
				if(null == cWrapper){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				// Reads 4 bytes at SYSTEM_INFO_AREASIZE_ADDRESS as given, without the doubling and
				// offset that the word helpers apply, since the offset is what this call computes.
				byte[] readData = new byte[ 4 ];
				int iRet = cWrapper.ReadSpecialUnit( m_iStartIO, SYSTEM_INFO_AREASIZE_ADDRESS, readData.Length, ref readData );
				// Unlike the word helpers, this read maps the no-logon code separately so
				// SubThreadDetectDeviceData can branch on it.
				if( MNCESReturnCode.EASYSOCKET_ERROR == iRet ){
					return SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR;
				}
				else if( MNCESReturnCode.EASYSOCKET_AUTHENTICATION_NO_LOGON == iRet ){
					return SOLNORIAReturnCode.EASYSOCKET_AUTHENTICATION_NO_LOGON;
				}
				else if ( MNCESReturnCode.SUCCESS != iRet ){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}
				
				int iSysInfoSize = System.BitConverter.ToInt32( readData, 0 );
				// Example: a table size of 100 gives an offset of (8 + 100) * 2 = 216 bytes, which
				// the helpers add after doubling each word address.
				m_iUserAreaOffset = ( 8 + iSysInfoSize ) * 2; // （8 + システム情報テーブルサイズ）をバイト単位に変換
			}
			catch { 
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// 周辺機器ファームウェアバージョンの取得
		/// </summary>
		/// <param name="usFWVersion"></param>
		/// <returns>状態コード</returns>
		private uint GetFWVersion(out ushort usFWVersion)
		{
			usFWVersion = 0;
			try{
				uint uiRet = SOLNORIAReturnCode.SUCCESS;
				ushort usFWVersionNumber = 0;
				uiRet = GetSpecialUnitWordData(FW_VERSION_ADDRESS, out usFWVersionNumber);
				if (MNCESReturnCode.SUCCESS != uiRet) {
					return uiRet;
				}

				// The word holds two ASCII hex digits, so its bytes are decoded as text and parsed
				// in base 16. On a little-endian machine a word of 0x3330 gives the bytes 0x30,
				// 0x33, the text "03" and a version of 3.
				string s = System.Text.Encoding.ASCII.GetString(System.BitConverter.GetBytes(usFWVersionNumber));
				// Text that is not hexadecimal makes Convert.ToUInt16 throw, and the catch turns
				// that into SYSTEM_ERROR with the version left at 0.
				usFWVersion = Convert.ToUInt16(s, 16);
			}
			catch {
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// 要求受付トリガの取得
		/// </summary>
		/// <returns>状態コード</returns>
		private uint GetAcceptTrigger(out ushort usTrigger)
		{
			// Returns the raw accept trigger word; callers compare it with ACCEPT_TRIGGER_ENABLE
			// before the request and with ACCEPT_TRIGGER_COMPLETION while polling.
			return GetSpecialUnitWordData( ACCEPT_TRIGGER_ADDRESS, out usTrigger );
		}

		/// <summary>
		/// 自動処理結果の取得
		/// </summary>
		/// <returns>状態コード</returns>
		private uint GetProcessResult(out ushort usProcessResult)
		{
			// Returns the raw result word, which SubThreadDetectDeviceData maps to the
			// PROCESS_RESULT_* outcomes after the trigger reports completion.
			return GetSpecialUnitWordData( PROCESS_RESULT_ADDRESS, out usProcessResult );
		}

		/// <summary>
		/// ユニット数の取得
		/// </summary>
		/// <returns>状態コード</returns>
		private uint GetUnitCount(out ushort usUnitCount)
		{
			// Number of records GetDeviceData reads, each DETECT_DEVICE_DATA_SIZE bytes long.
			return GetSpecialUnitWordData( UNIT_COUNT_ADDRESS, out usUnitCount );
		}

		/// <summary>
		/// 設定IPアドレスの取得
		/// </summary>
		/// <returns>状態コード</returns>
		private uint GetOwnerStationIPAddress(out System.Net.IPAddress cIPAddress)
		{	
			cIPAddress = null;
			try{
				uint uiRet = SOLNORIAReturnCode.SUCCESS;
				uint uiIPAddress = 0;
				uiRet = GetSpecialUnitDWordData(OWNER_IPADDRESS_ADDRESS, out uiIPAddress );
				if (MNCESReturnCode.SUCCESS != uiRet) {
					return uiRet;
				}

				// IPAddress(long) takes the lowest byte as the first octet, so on a little-endian
				// machine the octets follow the byte order read from the unit.
				cIPAddress = new System.Net.IPAddress((long)uiIPAddress);
			}
			catch {
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// 自動検出データを取得する
		/// </summary>
		/// <returns>状態コード</returns>
		private uint GetDeviceData(out List<MILALIADetectDeviceData> cDetectDeviceDataList)
		{
			cDetectDeviceDataList = null;
			try{
				// The list is created before any check, so the out value is empty, not null, on
				// every failure after this point.
				cDetectDeviceDataList = new List<MILALIADetectDeviceData>();

				if (null == cWrapper) {
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				uint uiRet = SOLNORIAReturnCode.SUCCESS;

				// ユニット数を取得
				ushort usUnitCount = 0;
				uiRet = GetUnitCount(out usUnitCount);
				if (SOLNORIAReturnCode.SUCCESS != uiRet) {
					return uiRet;
				}

				// Zero units counts as success with an empty list, and no block read is made.
				if( 0 == usUnitCount ){
					return SOLNORIAReturnCode.SUCCESS;
				}

				// A single read fetches every record at once; for example, 3 units read 3 *
				// DETECT_DEVICE_DATA_SIZE bytes.
				byte[] dataByte = new byte[ MILALIADetectDeviceData.DETECT_DEVICE_DATA_SIZE * usUnitCount ];
				// The record block is addressed like the word helpers: the word address is doubled
				// and the user area offset is added.
				int iRet = cWrapper.ReadSpecialUnit( m_iStartIO, AUTO_DETECT_DATA_ADDRESS * 2 + m_iUserAreaOffset, dataByte.Length, ref dataByte );

				// No-logon is not mapped separately here and becomes SYSTEM_ERROR.
				if( MNCESReturnCode.EASYSOCKET_ERROR == iRet ){
					return SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR;
				}
				else if( MNCESReturnCode.SUCCESS != iRet ){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				int iReadPos = 0;
				byte[] byteDetectDeviceDataTmp = new byte[ MILALIADetectDeviceData.DETECT_DEVICE_DATA_SIZE ];
				for( uint ii = 0; ii < usUnitCount; ii++ ){
					// The temporary buffer is reused for each record and filled with the
					// DETECT_DEVICE_DATA_SIZE bytes that start at iReadPos.
					Array.Clear( byteDetectDeviceDataTmp, 0, byteDetectDeviceDataTmp.Length );
					Buffer.BlockCopy( dataByte, iReadPos, byteDetectDeviceDataTmp, 0, byteDetectDeviceDataTmp.Length );

					MILALIADetectDeviceData cDetectDeviceData = new MILALIADetectDeviceData( byteDetectDeviceDataTmp );
					cDetectDeviceDataList.Add( cDetectDeviceData );
					
					iReadPos += MILALIADetectDeviceData.DETECT_DEVICE_DATA_SIZE;
				}
			}
			catch {
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			return SOLNORIAReturnCode.SUCCESS;
		}
				
		/// <summary>
		/// 要求トリガONの設定
		/// </summary>
		/// <returns>状態コード</returns>
		private uint SetRequestTrigger()
		{
			// Writes REQUEST_TRIGGER_ON_VER01 to the request trigger word, after which the worker
			// polls the accept trigger for completion.
			return SetSpecialUnitWordData( REQ_TRIGGER_ADDRESS, REQUEST_TRIGGER_ON_VER01 );
		}

		/// <summary>
		/// 要求トリガOFFの設定
		/// </summary>
		/// <returns>状態コード</returns>
		private uint SetEndTrigger()
		{
			// Resets the request trigger; it is called from the finally block of
			// SubThreadDetectDeviceData on every exit of that method.
			return SetSpecialUnitWordData( REQ_TRIGGER_ADDRESS, REQUEST_TRIGGER_OFF );
		}

		/// <summary>
		/// 共有メモリからワードデータ取得
		/// </summary>
		/// <param name="iAddress"></param>
		/// <param name="usWordData"></param>
		/// <returns></returns>
		private uint GetSpecialUnitWordData( int iAddress, out ushort usWordData )
		{
			usWordData = 0;
			try{
				if(null == cWrapper){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				// Word addresses are doubled to bytes and shifted by the user area offset; for
				// example, word 10 with an offset of 216 reads bytes 236 and 237.
				int iOffsetAddress = iAddress * 2 + m_iUserAreaOffset;
				byte[] readData = new byte[ 2 ];
				int iRet = cWrapper.ReadSpecialUnit( m_iStartIO, iOffsetAddress, readData.Length, ref readData );
				if( MNCESReturnCode.EASYSOCKET_ERROR == iRet ){
					return SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR;
				}
				else if( MNCESReturnCode.SUCCESS != iRet ){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				// BitConverter uses machine byte order, so on the usual platforms the two bytes
				// combine little-endian.
				usWordData = System.BitConverter.ToUInt16( readData, 0 );
			}
			catch {
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// 共有メモリからダブルワードデータ取得
		/// </summary>
		/// <param name="iAddress"></param>
		/// <param name="uiDWordData"></param>
		/// <returns></returns>
		private uint GetSpecialUnitDWordData( int iAddress, out uint uiDWordData )
		{
			uiDWordData = 0;
			try{
				if(null == cWrapper){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				// Uses the same addressing as the word read, and the four bytes cover two
				// consecutive words.
				int iOffsetAddress = iAddress * 2 + m_iUserAreaOffset;
                byte[] readData = new byte[4];
				int iRet = cWrapper.ReadSpecialUnit( m_iStartIO, iOffsetAddress, readData.Length, ref readData );

				if( MNCESReturnCode.EASYSOCKET_ERROR == iRet ){
					return SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR;
				}
				else if( MNCESReturnCode.SUCCESS != iRet ){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				uiDWordData = System.BitConverter.ToUInt32( readData, 0 );
			}
			catch {
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// 共有メモリにワードデータ設定
		/// </summary>
		/// <param name="iAddress"></param>
		/// <param name="usWordData"></param>
		/// <returns></returns>
		private uint SetSpecialUnitWordData( int iAddress, ushort usWordData )
		{
			try{
				if(null == cWrapper){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				int iOffsetAddress = iAddress * 2 + m_iUserAreaOffset;
				// Bytes are written in BitConverter's machine order, which matches how
				// GetSpecialUnitWordData decodes them.
				byte[] writeByte = System.BitConverter.GetBytes( usWordData );
				int iRet = cWrapper.WriteSpecialUnit( m_iStartIO, iOffsetAddress, writeByte.Length, writeByte );
				if( MNCESReturnCode.EASYSOCKET_ERROR == iRet ){
					return SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR;
				}
				else if( MNCESReturnCode.SUCCESS != iRet ){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}
			}
			catch {
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// サブスレッドDetectDeviceData処理
		/// </summary>
		/// <param name="objParam"></param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private uint SubThreadDetectDeviceData(Object objParam)
		{
			uint uiRet = SOLNORIAReturnCode.SUCCESS;
			MILALIAProgressParamForDetectDeviceData cProgressParam = null;

			try {
				cProgressParam = objParam as MILALIAProgressParamForDetectDeviceData;

				// 引数が渡されていなければ異常終了
				if (null == cProgressParam || null == cProgressParam.cMessageResult || null == cProgressParam.cProgressDlgParam) {
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				// Runs before the resource strings below are read; a failure ends with
				// SYSTEM_ERROR before the dialog text is set.
				uiRet = SOLNORIALaguageChanger.ChangeLanguage( cProgressParam.strLanguage );
				if( SOLNORIAReturnCode.SUCCESS != uiRet ){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				// プログレスダイアログのタイトルと説明を設定
				cProgressParam.cProgressDlgParam.strTitle = Properties.Resources.DETECTDEVICE_PROGRESS_TITLE;
				cProgressParam.cProgressDlgParam.strDecription = Properties.Resources.DETECTDEVICE_PROGRESS_DECRIPTION;

				bool isSimulation = false;
				uiRet = IsSimulation( out isSimulation );
				if( SOLNORIAReturnCode.SUCCESS != uiRet ){
					return uiRet;
				}
				// In simulation no connection is opened and SUCCESS is returned with a message,
				// but the finally block still writes the end trigger and calls Close.
				if( true == isSimulation ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040020 );
					return SOLNORIAReturnCode.SUCCESS;
				}

				// Easysocket連携
				uiRet = Open();
				// Disabled authentication is treated as a handled outcome: a message is set and
				// SUCCESS is returned.
				if( SOLNORIAReturnCode.EASYSOCKET_AUTHENTICATION_DISABLED == uiRet ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040028 );
					return SOLNORIAReturnCode.SUCCESS;
				}
				else if( SOLNORIAReturnCode.SUCCESS != uiRet ){
					return uiRet;
				}

				// ユーザエリアオフセット値の初期化
				uiRet = InitUserAreaOffset();
				// No logon is resolved by a version check: a supported version and a too-old
				// version each get their own message and SUCCESS, and any other check result gives
				// SYSTEM_ERROR.
				if( SOLNORIAReturnCode.EASYSOCKET_AUTHENTICATION_NO_LOGON == uiRet ){
					uiRet = SOLNORIAVersionChecker.CheckGXW3Version( CS_GXW3_VERSION );
					if( SOLNORIAReturnCode.SUCCESS == uiRet ){
						cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040026 );
						return SOLNORIAReturnCode.SUCCESS;
					}
					else if( SOLNORIAReturnCode.UNSUPPORTED_GXW3_OLD_VERSION == uiRet ){
						cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040027 );
						return SOLNORIAReturnCode.SUCCESS;
					}

					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}
				else if( SOLNORIAReturnCode.SUCCESS != uiRet ){
					return uiRet;
				}

				// 周辺機器のバージョン情報取得
				ushort usFWVersion = 0;
				uiRet = GetFWVersion( out usFWVersion );
				if (SOLNORIAReturnCode.SUCCESS != uiRet) {
					return uiRet;
				}
				// Firmware below SUPPORT_FW_VERSION ends with a message rather than an error code.
				if( SUPPORT_FW_VERSION > usFWVersion ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040021 );
					return SOLNORIAReturnCode.SUCCESS;
				}

				// 要求受付トリガ要求
				ushort usTrigger = 0;
				uiRet = GetAcceptTrigger( out usTrigger );
				if( SOLNORIAReturnCode.SUCCESS != uiRet ){
					return uiRet;
				}
				// The unit must show ACCEPT_TRIGGER_ENABLE before a request is written; any other
				// value ends with a message and no request trigger is written.
				if( ACCEPT_TRIGGER_ENABLE != usTrigger ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040024 );
					return SOLNORIAReturnCode.SUCCESS;
				}

				// 要求トリガON
				uiRet = SetRequestTrigger();
				if( SOLNORIAReturnCode.SUCCESS != uiRet ){
					return uiRet;
				}

				// Progress 3/10 marks the request as written; a cancel seen here stops before
				// polling, and the finally block resets the trigger.
				cProgressParam.cProgressDlgParam.SetProgress( 3, 10 );
				if ( cProgressParam.cProgressDlgParam.bIsCanceled ) {
					cProgressParam.cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010009);
					return SOLNORIAReturnCode.SUCCESS;
				}

				// Start time of the 8-second completion wait below.
				DateTime dtTimeOutTime = DateTime.Now;
				bool bTimeOut = false;

				// 完了を待つ
				while( false == bTimeOut ){
					// 要求受付トリガ要求
					uiRet = GetAcceptTrigger( out usTrigger );
					if( SOLNORIAReturnCode.SUCCESS != uiRet ){
						return uiRet;
					}
					// Completion is checked before sleeping, so a unit that has already finished
					// costs no 500 ms delay.
					if ( ACCEPT_TRIGGER_COMPLETION == usTrigger ) {
						break;
					}
					System.Threading.Thread.Sleep( 500 );
					
					if( cProgressParam.cProgressDlgParam.bIsCanceled ){
						cProgressParam.cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010009);
						return SOLNORIAReturnCode.SUCCESS;
					}

					// Elapsed time includes the read time, so the loop makes roughly 16 polls
					// before the 8-second limit, and the cancel check comes before the timeout
					// check.
					TimeSpan cTimeOutSpan = DateTime.Now - dtTimeOutTime;
					if(8d <= cTimeOutSpan.TotalSeconds){
						bTimeOut = true;
					}
				}

				// A timeout reuses the message used for a failed process result.
				if( true == bTimeOut ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040017 );
					return SOLNORIAReturnCode.SUCCESS;
				}

				cProgressParam.cProgressDlgParam.SetProgress( 6, 10 );

				if ( cProgressParam.cProgressDlgParam.bIsCanceled ) {
					cProgressParam.cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010009);
					return SOLNORIAReturnCode.SUCCESS;
				}
				// The cancel button is turned off here, and bIsCanceled is not checked again after
				// this point.
				cProgressParam.cProgressDlgParam.bCancelButtonEnabled = false;

				// 自動処理結果
				ushort usProcessResult = 0;
				uiRet = GetProcessResult( out usProcessResult );
				if( SOLNORIAReturnCode.SUCCESS != uiRet ){
					return uiRet;
				}
				// Only PROCESS_RESULT_RESPONSE_OVER lets detection continue: it sets a message
				// with MAX_LOCALSTATION_COUNT and falls through to read the records, while
				// failure, unsupported version and unknown values end with a message.
				if( PROCESS_RESULT_FAILURE == usProcessResult ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040017 );
					return SOLNORIAReturnCode.SUCCESS;
				}
				else if( PROCESS_RESULT_RESPONSE_OVER == usProcessResult ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040023, new object[] { MAX_LOCALSTATION_COUNT } );
				}
				else if( PROCESS_RESULT_UNSUPPORTED_VERSION == usProcessResult ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040021 );
					return SOLNORIAReturnCode.SUCCESS;
				}
				else if( PROCESS_RESULT_SUCCESS != usProcessResult ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040017 );
					return SOLNORIAReturnCode.SUCCESS;
				}

				// オーナーIPアドレスが自局の値と異なっていた場合はエラー
				System.Net.IPAddress cIPAddress = new System.Net.IPAddress(0x00000000);
				uiRet = GetOwnerStationIPAddress( out cIPAddress );
				if( SOLNORIAReturnCode.SUCCESS != uiRet ){
					return uiRet;
				}
				// A mismatch with the address given to the constructor stops before any records
				// are read.
				if( false == m_cOwnerStationIPAddress.Equals( cIPAddress ) ){
					cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040025 );
					return SOLNORIAReturnCode.SUCCESS;
				}

				List<MILALIADetectDeviceData> cDetectDeviceDataList = null;
				// 自動検出データ取得
				uiRet = GetDeviceData( out cDetectDeviceDataList );
				if( SOLNORIAReturnCode.SUCCESS != uiRet ){
					return uiRet;
				}

				// The list is stored only on this path, and DetectDeviceData hands it to its
				// caller.
				cProgressParam.cDetectDeviceDataList = cDetectDeviceDataList;

				cProgressParam.cProgressDlgParam.SetProgress( 10, 10 );
			}
			catch {
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			finally {
				// Runs on every exit, including the simulation path and early returns before Open,
				// so a write of REQUEST_TRIGGER_OFF is always attempted.
				uint uiRetTmp = SetEndTrigger();
				// This assumes the viewer is an MILALIAMessageViewer and that the parameter is not
				// null.
				if( false == ((MILALIAMessageViewer)cProgressParam.cMessageResult).bMessageIsRegisterd ){
					if( SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR == uiRetTmp ){
						cProgressParam.cMessageResult.SetMessage( MILALIAMessageID.MSGID_00040017 );
					}
					else if( SOLNORIAReturnCode.SUCCESS != uiRetTmp ){
						cProgressParam.cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
					}
				}
				//  切断処理
				Close();

				// EndProgress is the last step on every exit of the worker, after the trigger
				// reset and Close.
				cProgressParam.cProgressDlgParam.EndProgress();
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		/// 
		/// プログレス表示用コールバックデータの受け渡し専用クラス
		/// 
		private class MILALIAProgressParamForDetectDeviceData
		{
			/// <summary>
			/// Shared between the UI thread and the worker: the dialog and the viewer are fixed at
			/// construction, and the list is written only by the worker.
			/// </summary>
			private IMNCProgressDlgParam m_cProgressDlgParam;
			private List<MILALIADetectDeviceData> m_cDetectDeviceDataList;
			private IMNCMessageViewer m_cMessageResult;

			/// <summary>プログレスダイアログ表示用データ</summary>
			public IMNCProgressDlgParam cProgressDlgParam
			{
				get { return m_cProgressDlgParam; }
			}

			/// <summary>自動検出データリスト</summary>
			public List<MILALIADetectDeviceData> cDetectDeviceDataList
			{
				get { return m_cDetectDeviceDataList; }
				set { m_cDetectDeviceDataList = value; }
			}

			/// <summary>メッセージ表示用</summary>
			public IMNCMessageViewer cMessageResult
			{
				get { return m_cMessageResult; }
			}

			/// <summary>言語データ</summary>
			public string strLanguage
			{
				get { return m_strLanguage; }
			}
			string m_strLanguage = string.Empty;

			/// <summary>
			/// The dialog is stored through its IMNCProgressDlgParam interface; the result list
			/// starts null so DetectDeviceData can tell whether the worker stored one.
			/// </summary>
			public MILALIAProgressParamForDetectDeviceData(
				 SOLNORIAProgressDlg cProgressDlgParam, IMNCMessageViewer cMessageResult, string strLanguage )
			{
				m_cProgressDlgParam = cProgressDlgParam;
				m_cMessageResult = cMessageResult;
				m_strLanguage = strLanguage;
				m_cDetectDeviceDataList = null;
			}
		}

		#region 定数

		/// <summary>
		/// Word addresses in the unit's user area, each doubled and shifted by m_iUserAreaOffset
		/// before use, except SYSTEM_INFO_AREASIZE_ADDRESS, which InitUserAreaOffset passes as
		/// given.
		/// </summary>
		private static readonly int SYSTEM_INFO_AREASIZE_ADDRESS = 8;
		private static readonly int FW_VERSION_ADDRESS = 8474640;
		private static readonly int REQ_TRIGGER_ADDRESS = 8478720;
		private static readonly int ACCEPT_TRIGGER_ADDRESS = 8478721;
		private static readonly int PROCESS_RESULT_ADDRESS = 8478722;
		private static readonly int OWNER_IPADDRESS_ADDRESS = 8478723;
		private static readonly int UNIT_COUNT_ADDRESS = 8478726;
		private static readonly int AUTO_DETECT_DATA_ADDRESS = 8478727;
		/// <summary>
		/// Used only as the argument of the response-over message.
		/// </summary>
		private static readonly int MAX_LOCALSTATION_COUNT = 256; // 最大台数

		/// <summary>要求トリガ要求OFF定数</summary>
		public static readonly ushort REQUEST_TRIGGER_OFF = 0x0000;

		/// <summary>EIP要求トリガON定数</summary>
		public static readonly ushort REQUEST_TRIGGER_ON_VER01 = 0x8C01;

		/// <summary>サポートEIPファームバージョン</summary>
		public static readonly ushort SUPPORT_FW_VERSION = 0x0003;

		/// <summary>受付トリガ可（１）定数</summary>
		public static readonly ushort ACCEPT_TRIGGER_ENABLE = 0x0001; 

		/// <summary>受付トリガ完了（７）定数</summary>
		public static readonly ushort ACCEPT_TRIGGER_COMPLETION = 0x0007;

		/// <summary>処理結果正常終了（0）定数</summary>
		public static readonly ushort PROCESS_RESULT_SUCCESS = 0x0000;

		/// <summary>処理結果異常終了（1）定数</summary>
		public static readonly ushort PROCESS_RESULT_FAILURE = 0x0001;

		/// <summary>処理結果応答数オーバー（2）定数</summary>
		public static readonly ushort PROCESS_RESULT_RESPONSE_OVER = 0x0002;

		/// <summary>処理結果対応していないバージョン（3）定数</summary>
		public static readonly ushort PROCESS_RESULT_UNSUPPORTED_VERSION = 0x0003;

		#endregion
	}
}
