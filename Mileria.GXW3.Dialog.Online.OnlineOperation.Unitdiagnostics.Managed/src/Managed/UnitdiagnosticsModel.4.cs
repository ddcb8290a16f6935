/*
 * Reads diagnostic data from a unit and turns it into display text and lists. MakeDispData loads
 * the unit profile through GetProfileData, which fills the support, error, common-info and
 * analysis-format lists and the port bitmask. It then calls MonitorStart, which, while holding
 * m_syncMonitorUpdateObj, checks that the unit is fitted, collects errors from the CPU or the PLC,
 * refreshes the display error list with outlines and reads the system data area.
 * GetUnitStatusMonitor follows a chain through built-in unit memory: a flag word, a base address,
 * a header, then LED and switch blocks that go to AnalysisData. DispDetailString decodes an
 * event's byte list field by field against the profile formats into multi-line text.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation;
using System.Threading;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
	/// <summary>
	/// Unit diagnostics model
	/// </summary>
	public partial class UnitdiagnosticsModel
	{
		#region Monitor

		#region DeviceMonitorGetStatus

		/// <summary>
		/// Reads the LED and switch status of the built-in unit
		/// </summary>
		/// <param name="stUnitInfoList">Unit information list</param>
		/// <returns>Result</returns>
		private bool GetUnitStatusMonitor( ref List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stUnitInfoList )
		{
			int iResult = 0;
			bool bRet = false;
			int iAddress;
			int iDataSize;
			ushort[] usWriteData;
			int iProgLength;
			ushort[] usReadData;
			ushort usLedPosInfo;

			Mileria.GXW3.Platform.Managed.IDNavi_PcHighSpeedOperationLiteProxy IDNaviPcHighSpeed = null;

			// Each call gets its own high-speed proxy. The close and release at the end are
			// reached only after a successful open.
			IDNaviPcHighSpeed = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();

			// A nonzero result means the built-in unit data could not be opened, so the method
			// returns false before any read.
			iResult = IDNaviPcHighSpeed.GetLSBuiltInUnitDataOpen();
			if ( 0 != iResult )
			{
				return bRet;
			}
			else
			{
				// Reads a single word at 0x2210 and goes on only when bit 1 (mask 0x0002) is set.
				// Otherwise bRet stays false.
				iAddress = 0x2210;
				iDataSize = 2;
				usReadData = new ushort[iDataSize / 2];

				if ( GetBuiltInUnitDataRun( IDNaviPcHighSpeed, iAddress, iDataSize, ref usReadData )
					&& ( 0x0002 & usReadData[ 0 ] ) != 0 )
				{
					// Reads two words that form a 32-bit base address, low word first. For
					// example, words {0x4000, 0x0001} give 0x10000 * 1 + 0x4000 = 0x14000.
					iAddress = 0x2388;
					iDataSize = 4;
					usReadData = new ushort[iDataSize / 2];

					if ( GetBuiltInUnitDataRun( IDNaviPcHighSpeed, iAddress, iDataSize, ref usReadData ) )
					{
						iProgLength = 0x10000 * usReadData[ 1 ] + usReadData[ 0 ];
						iAddress = (int)iProgLength;
						// Reads a 28-byte header of 14 words at the base. Word 0 must be nonzero,
						// word 2 holds the block flags, and words 4 to 11 are four pairs of offset
						// from the base and word count.
						iDataSize = 28;
						usWriteData = new ushort[iDataSize / 2];

						if ( GetBuiltInUnitDataRun( IDNaviPcHighSpeed, iAddress, iDataSize, ref usWriteData ) )
						{
							if ( usWriteData[ 0 ] != 0 )
							{
								// The result is true as soon as header word 0 is nonzero, even if
								// some of the block reads below fail.
								bRet = true;
								usLedPosInfo = usWriteData[ 2 ];
								// Flag bit 0 selects the P_LEDInfo block at base + word 4, with a
								// length of word 5 words. For example, base 0x14000, offset 0x20
								// and count 3 read 6 bytes at 0x14020 into 3 words.
								if ( ( usLedPosInfo & 0x0001 ) != 0 )
								{
									iAddress = iProgLength + usWriteData[ 4 ];
									iDataSize = usWriteData[ 5 ] * 2;
									usReadData = new ushort[usWriteData[ 5 ]];

									if ( GetBuiltInUnitDataRun( IDNaviPcHighSpeed, iAddress, iDataSize, ref usReadData ) )
									{
										string szDataType = "P_LEDInfo";
										AnalysisData( usReadData, 0, szDataType, ref stUnitInfoList );
									}
								}

								// Flag bit 1 selects the P_LogicalLEDInfo block, located by header
								// words 6 and 7.
								if ( ( usLedPosInfo & 0x0002 ) != 0 )
								{
									iAddress = iProgLength + usWriteData[ 6 ];
									iDataSize = usWriteData[ 7 ] * 2;
									usReadData = new ushort[usWriteData[ 7 ]];

									if ( GetBuiltInUnitDataRun( IDNaviPcHighSpeed, iAddress, iDataSize, ref usReadData ) )
									{
										string szDataType = "P_LogicalLEDInfo";
										AnalysisData( usReadData, 0, szDataType, ref stUnitInfoList );
									}
								}

								// Flag bit 2 selects the HWSwitchInfo block, located by header
								// words 8 and 9.
								if ( ( usLedPosInfo & 0x0004 ) != 0 )
								{
									iAddress = iProgLength + usWriteData[ 8 ];
									iDataSize = usWriteData[ 9 ] * 2;
									usReadData = new ushort[usWriteData[ 9 ]];

									if ( GetBuiltInUnitDataRun( IDNaviPcHighSpeed, iAddress, iDataSize, ref usReadData ) )
									{
										string szDataType = "HWSwitchInfo";
										AnalysisData( usReadData, 0, szDataType, ref stUnitInfoList );
									}
								}

								// Flag bit 3 selects the LogicalSwitchInfo block, located by
								// header words 10 and 11. Each selected block is read and analysed
								// independently of the others.
								if ( ( usLedPosInfo & 0x0008 ) != 0 )
								{
									iAddress = iProgLength + usWriteData[10];
									iDataSize = usWriteData[11] * 2;
									usReadData = new ushort[usWriteData[11]];

									if ( GetBuiltInUnitDataRun( IDNaviPcHighSpeed, iAddress, iDataSize, ref usReadData ) )
									{
										string szDataType = "LogicalSwitchInfo";
										AnalysisData( usReadData, 0, szDataType, ref stUnitInfoList );
									}
								}

							}
						}
					}
				}
			}

			IDNaviPcHighSpeed.GetLSBuiltInUnitDataClose();
			IDNaviPcHighSpeed.ReleasePCHighSpeedOperation();

			return bRet;
		}

		/// <summary>
		/// Reads data of the built-in unit
		/// </summary>
		/// <param name="IDNaviPcHighSpeed">High speed operation proxy</param>
		/// <param name="iAddress">Start address</param>
		/// <param name="iReadSize">Read size in bytes</param>
		/// <param name="usData">Read data</param>
		/// <returns>Result</returns>
		private bool GetBuiltInUnitDataRun( Mileria.GXW3.Platform.Managed.IDNavi_PcHighSpeedOperationLiteProxy IDNaviPcHighSpeed,
											int iAddress, int iReadSize, ref ushort[] usData )
		{
			// Reads iReadSize bytes and packs them into words. Callers pass even sizes, and usData
			// must hold at least iReadSize / 2 elements.
			bool bRet = true;
			int iResult = 0;
			int iNum = iReadSize;
			Byte[] ReadBytes = new Byte[iNum];

			// Addresses are absolute, but the proxy takes an offset from 0x2200. Anything below
			// 0x2200 is refused without a read.
			if ( 0x2200 > iAddress )
			{
				return false;
			}

			// m_iStartIoNo selects the unit. An address of 0x2388 is sent as offset 0x188.
			iResult = IDNaviPcHighSpeed.GetLSBuiltInUnitDataRun( m_iStartIoNo,
					iAddress - 0x2200, iReadSize, ref ReadBytes );
			// On failure the error message is shown on the main thread and usData is left as it
			// was.
			if ( 0 != iResult )
			{
				iResult = ShowNaviErrorMessageMainthread();
				bRet = false;
			}
			else
			{
				// Each byte pair is little-endian, low byte first. For example, bytes {0x34, 0x12}
				// become 0x1234.
				for ( int cI = 0; cI < iReadSize; cI += 2 )
				{
					int iloop = cI / 2;
					usData[ iloop ] = (ushort)( ( ReadBytes[ cI + 1 ] << 8 ) + ReadBytes[ cI ] );
				}
			}
			return bRet;
		}
		#endregion

		/// <summary>
		/// Determines the device string and read sizes from the data type
		/// </summary>
		/// <param name="szDeviceString">Device string</param>
		/// <param name="szDataType">Data type</param>
		/// <param name="szChangeDeviceString">Converted device string</param>
		/// <param name="uiBitLength">Bit data size</param>
		/// <param name="uiWordLength">Word data size</param>
		/// <param name="uiDWordLength">Double word data size</param>
		/// <param name="uiQWordLength">Quad word data size</param>
		/// <returns>Result</returns>
		public bool ChangeReadDeviceSize( string szDeviceString, string szDataType, ref string szChangeDeviceString,
										ref UInt32 uiBitLength, ref UInt32 uiWordLength, ref UInt32 uiDWordLength, ref UInt32 uiQWordLength  )
		{
			// Always returns true. Exactly one length output is set to 1 for the data type, and
			// the other length outputs keep whatever values the caller passed in.
			bool bRet = true;

			if ( string.IsNullOrEmpty( szDataType ) )
			{
				szChangeDeviceString = szDeviceString;
				uiWordLength = 1;

				// A device string containing 'G' gets the prefix "U", then the start I/O number in
				// hex, then a backslash. For example, 0x20 and "G100" give "U20\G100". If the
				// string also contains '.', it is read as a bit and the word length is cleared.
				if ( szDeviceString.Contains( 'G' ) )
				{
					string szIoNo = "U" + m_iStartIoNo.ToString( "X" ) + @"\";
					szChangeDeviceString = szIoNo + szChangeDeviceString;

					if ( szDeviceString.Contains( '.' ) )
					{
						uiBitLength = 1;
						uiWordLength = 0;
					}
				}
			}
			else
			{
				// BOOL maps to a bit, LREAL to a quad word, REAL and IP_V4 to a double word, and
				// every other type to a word. In each case the same 'G' prefix and '.' bit rule
				// applies.
				switch ( szDataType )
				{
					case "BOOL":
						szChangeDeviceString = szDeviceString;
						uiBitLength = 1;

						if ( szDeviceString.Contains( 'G' ) )
						{
							string szIoNo = "U" + m_iStartIoNo.ToString( "X" ) + @"\";
							szChangeDeviceString = szIoNo + szChangeDeviceString;

							if ( szDeviceString.Contains( '.' ) )
							{
								// For BOOL the bit length is already 1, so the '.' check changes
								// nothing here.
								uiBitLength = 1;
							}
						}
						break;

					case "LREAL":
						szChangeDeviceString = szDeviceString;
						uiQWordLength = 1;

						if ( szDeviceString.Contains( 'G' ) )
						{
							string szIoNo = "U" + m_iStartIoNo.ToString( "X" ) + @"\";
							szChangeDeviceString = szIoNo + szChangeDeviceString;

							if ( szDeviceString.Contains( '.' ) )
							{
								uiBitLength = 1;
								uiQWordLength = 0;
							}
						}
						break;

					case "REAL":
					case "IP_V4":
						szChangeDeviceString = szDeviceString;
						uiDWordLength = 1;

						if ( szDeviceString.Contains( 'G' ) )
						{
							string szIoNo = "U" + m_iStartIoNo.ToString( "X" ) + @"\";
							szChangeDeviceString = szIoNo + szChangeDeviceString;

							if ( szDeviceString.Contains( '.' ) )
							{
								uiBitLength = 1;
								uiDWordLength = 0;
							}
						}
						break;

					default:
						szChangeDeviceString = szDeviceString;
						uiWordLength = 1;

						if ( szDeviceString.Contains( 'G' ) )
						{
							string szIoNo = "U" + m_iStartIoNo.ToString( "X" ) + @"\";
							szChangeDeviceString = szIoNo + szChangeDeviceString;

							if ( szDeviceString.Contains( '.' ) )
							{
								uiBitLength = 1;
								uiWordLength = 0;
							}
						}
						break;
				}
			}
			return bRet;
		}

		/// <summary>
		/// Clears the current error
		/// </summary>
		/// <returns>Result</returns>
		public bool DeleteCurrentError()
		{
			bool bRet = true;

			Mileria.GXW3.Platform.Managed.IDNavi_PcCommOperationLiteProxy IDNaviPcComm = null;
			IDNaviPcComm = GetUnitDiagnosticsDNavi().GetDNavi_PcCommOperationProxy();

			System.Int32 SlotNumber = m_iSlotNo;
			int iRet = 0;

			// Clears the current error of the slot in m_iSlotNo. The proxy is released whether or
			// not the clear succeeded.
			iRet = IDNaviPcComm.ClearCurrentError( SlotNumber, 0, 0, null );
			if ( 0 != iRet )
			{
				iRet = ShowNaviErrorMessageMainthread();
				bRet = false;
			}

			IDNaviPcComm.ReleasePCCommOperation();
			return bRet;
		}

		/// <summary>
		/// Gets the error list for display
		/// </summary>
		/// <param name="stDispErrorList">Error list with outlines</param>
		/// <returns>Result</returns>
		public bool GetDispErrorInfo( ref List<stDispError> stDispErrorList )
		{
			bool bRet = true;
			int iNum = 0;

			// The caller receives a copy of m_stDispErrorList even when the method then returns
			// false because the profile has no error entries.
			stDispErrorList = new List<stDispError>(m_stDispErrorList);
			stDispError stDispError1;
			stDispError1 = new stDispError();

			if ( 0 == m_stErrorAllInfoList.Count() )
			{
				return false;
			}

			// Matches each displayed error to the profile entries by error code and writes the
			// outline back at the same index iNum. If several profile entries share a code, the
			// last one wins.
			foreach ( stDispError stError in m_stDispErrorList )
			{
				foreach ( UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO stErrInfo in m_stErrorAllInfoList )
				{
					if ( stError.iErrorCode == stErrInfo.iErrorCode )
					{
						stDispError1 = stError;
						stDispError1.szOutline = stErrInfo.szOutline;
						stDispErrorList[iNum] = stDispError1;
					}
				}
				iNum++;
			}
			return bRet;
		}

		/// <summary>
		/// Gets the common unit information for display
		/// </summary>
		/// <param name="stUnitInfoList">Unit information list</param>
		/// <param name="bGetStatus">Whether to read the status</param>
		/// <returns>Result</returns>
		public bool GetDispCommonInfo( ref List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stUnitInfoList, bool bGetStatus )
		{
			bool bRet = true;
			// Reads LED data only when bGetStatus is set. The result list is also kept in
			// m_stLEDUnitInfoList. Otherwise the list is untouched and the result is true.
			if ( bGetStatus )
			{
				bRet = GetSystemDataAreaLEDInf( m_iSlotNo, ref stUnitInfoList );
				m_stLEDUnitInfoList = stUnitInfoList;
			}
			return bRet;
		}

		/// <summary>
		/// Starts the monitor
		/// </summary>
		/// <param name="bOldCheck">Whether the error list is unchanged</param>
		/// <param name="bUpdateCpuFlag">Whether the CPU needs updating</param>
		/// <returns>Result</returns>
		public bool MonitorStart( ref bool bOldCheck, ref bool bUpdateCpuFlag )
		{
			// The lock keeps monitor updates from overlapping, because they rebuild
			// m_stDispErrorList and the old list.
			lock ( m_syncMonitorUpdateObj )
			{
				bool bRet = true;
				bool bCpu = false;

				// The fitted check is skipped when m_iRetSupport is 1. A unit that is not fitted
				// sets an error code in hidden mode, or shows a message otherwise, and the method
				// returns false.
				if ( 1 != m_iRetSupport )
				{
					bool bUnitEquip = false;
					bRet = GetSystemDataAreaUnitEquip( ref bUnitEquip );
					if ( !bRet )
					{
						return bRet;
					}

					if ( !bUnitEquip )
					{
						if ( IsOpenIFHiddenMode() )
						{
							SetErrorCodeOpenIF( GXW3_ERROR_UNITDIAGNOSTICS_UNIT_NOT_EQUIP );
						}
						else
						{
							CommonErrorMessageMainthread( UnitdiagnosticsMessage.Instance.GetString( GXW3StringID.mi_uniterror_unitid_3000023 ) );
						}
						bRet = false;
						return bRet;
					}
				}

				// Q and L series profiles and the "_IO" unit read errors from the CPU. Other units
				// read them from the PLC, which also reports through bCpu whether the CPU needs
				// updating.
				if ( ( ProfileSeries_Q == m_iProfileTargetSeries )
					|| ( ProfileSeries_L == m_iProfileTargetSeries )
					|| ( "_IO" == m_szUnitName ) )
				{
					bRet = GetQErrorFromCPU( m_iSlotNo );
				}
				else
				{
					bRet = GetUnitDiagErrorinPLC( ref bCpu );
				}
				// The display list is refreshed, and bOldCheck set, even when reading the errors
				// failed, before that failure is returned.
				RefreshDispErrorList( ref m_stOldDispErrorList, ref m_stDispErrorList, ref bOldCheck );
				if ( !bRet )
				{
					return bRet;
				}

				// When the list changed, each entry is rebuilt with its outline from GetErrorInfo.
				// A failed lookup leaves the outline from a default ST_ERROR_INFO, and its result
				// is overwritten by GetSystemDataArea below.
				if ( !bOldCheck )
				{
					List<UnitdiagnosticsModel.stDispError> stDispErrorList = new List<UnitdiagnosticsModel.stDispError>( m_stDispErrorList );
					m_stDispErrorList.Clear();

					foreach ( UnitdiagnosticsModel.stDispError stDispError in stDispErrorList )
					{
						UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO stErrInfo = new UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO();
						bRet = GetErrorInfo( stDispError.iErrorCode, ref stErrInfo );

						UnitdiagnosticsModel.stDispError work = new stDispError();
						work = stDispError;
						work.szOutline = stErrInfo.szOutline;

						m_stDispErrorList.Add( work );
					}
				}

				bRet = GetSystemDataArea( (uint)m_iSlotNo );

				// bUpdateCpuFlag is only ever set to true here, never cleared, so the caller must
				// reset it.
				if ( bCpu == true )
				{
					bUpdateCpuFlag = true;
				}
				return bRet;
			}
		}

		#endregion

		#region Unit information

		/// <summary>
		/// Gets the unit name
		/// </summary>
		/// <param name="szUnitName">Unit name</param>
		/// <returns>Result</returns>
		public bool GetUnitName( ref string szUnitName )
		{
			// This getter and the ones below copy a cached field into the ref parameter and always
			// return true.
			bool bRet = true;
			szUnitName = m_szUnitName;
			return ( bRet );
		}

		/// <summary>
		/// Gets the production number
		/// </summary>
		/// <param name="szMakeNum">Production number</param>
		/// <returns>Result</returns>
		public bool GetMakeNum( ref string szMakeNum )
		{
			bool bRet = true;
			szMakeNum = m_szMakeNum;
			return ( bRet );
		}

		/// <summary>
		/// Gets the connected CPU type
		/// </summary>
		/// <param name="szCpuType">CPU type</param>
		/// <returns>Result</returns>
		public bool GetConnectCpuType( ref string szCpuType )
		{
			bool bRet = true;
			szCpuType = m_szCpuType;
			return ( bRet );
		}

		/// <summary>
		/// Gets the firmware version
		/// </summary>
		/// <param name="szFWVersion">Firmware version</param>
		/// <returns>Result</returns>
		public bool GetFWVersion( ref string szFWVersion )
		{
			bool bRet = true;
			szFWVersion = m_szFWVersion;
			return ( bRet );
		}

		/// <summary>
		/// Gets the hardware version
		/// </summary>
		/// <param name="szHWVersion">Hardware version</param>
		/// <returns>Result</returns>
		public bool GetHWVersion( ref string szHWVersion )
		{
			bool bRet = true;
			szHWVersion = m_szHWVersion;
			return ( bRet );
		}

		/// <summary>
		/// Gets the booter firmware version
		/// </summary>
		/// <param name="szBooterFWVersion">Booter firmware version</param>
		/// <returns>Result</returns>
		public bool GetBooterFWVersion( ref string szBooterFWVersion )
		{
			bool bRet = true;
			szBooterFWVersion = m_szBooterFWVersion;
			return ( bRet );
		}

		/// <summary>
		/// Gets the type name
		/// </summary>
		/// <param name="szTypeName">Type name</param>
		/// <returns>Result</returns>
		public bool GetTypeName( ref string szTypeName )
		{
			bool bRet = true;
			szTypeName = m_szTypeName;
			return ( bRet );
		}

		#endregion

		#region Error clear

		/// <summary>
		/// Clears the error log of the unit
		/// </summary>
		/// <returns>Result</returns>
		public bool ErrorClear()
		{
			bool bRet = true;
			Mileria.GXW3.Platform.Managed.IDNavi_PcCommOperationLiteProxy IDNaviPcComm;

			IDNaviPcComm = GetUnitDiagnosticsDNavi().GetDNavi_PcCommOperationProxy();
			int iRet = 0;

			// Clears the error log of the intelligent unit. The proxy is released on both paths.
			iRet = IDNaviPcComm.ClearIntelligentUnitErrorLogData();
			if ( 0 != iRet )
			{
				ShowNaviErrorMessageMainthread();
				bRet = false;
			}

			IDNaviPcComm.ReleasePCCommOperation();
			return bRet;
		}

		#endregion

		#region Random device monitor

		/// <summary>
		/// Gets the values of the random device monitor
		/// </summary>
		/// <param name="uiValueList">Values</param>
		/// <returns>Result</returns>
		public bool MMRandomDeviceMonitorGetValue( ref UInt32[] uiValueList )
		{
			bool bRet = true;
			int iRet = 0;
			UInt32 ulESRet = 0;

			Mileria.GXW3.Platform.Managed.IDNavi_PcMonOperationLiteProxy IDNaviPcMonitor = GetUnitDiagnosticsDNavi().GetDNavi_PcMonOperationProxy();

			// Repeats while the result is nonzero. A busy-system error sleeps for m_iDNaviMainNum
			// and clears the result; any other error shows the message, marks failure and takes
			// the message call's result as the new loop value.
			while ( iRet != 0 )
			{
				GetUnitDiagnosticsDNavi().GetCorrESError( ref ulESRet );
				if ( (uint)ErrInfo.errGE_BUSY_SYSTEM_MESSAGE_TARGETING == ulESRet )
				{
					Thread.Sleep( m_iDNaviMainNum );
					iRet = 0;
				}
				else
				{
					iRet = ShowNaviErrorMessageMainthread();
					bRet = false;
				}
			}
			IDNaviPcMonitor.ReleaseMonOperation();
			return bRet;
		}

		#endregion

		#region Display data


		/// <summary>
		/// Creates the display data
		/// </summary>
		/// <param name="bUpdateCpuFlag">Whether the CPU needs updating</param>
		/// <returns>Result</returns>
		public bool MakeDispData( ref bool bUpdateCpuFlag )
		{
			bool bRet = true;
			string szProfileAllPath;
			szProfileAllPath = "";
			bool bOldCheck = false;

			// An empty unit name falls back to the CPU type before the profile path is resolved.
			if ( m_szUnitName.Length == 0 )
			{
				m_szUnitName = m_szCpuType;
			}

			// Path lookup, profile load and monitor start run in order, and each runs only if the
			// one before it succeeded. The bOldCheck result is not passed back.
			bRet = GetProfilePath( ref szProfileAllPath );
			if ( bRet )
			{
				bRet = GetProfileData( szProfileAllPath );
			}

			if ( bRet )
			{
				bRet = MonitorStart( ref bOldCheck, ref bUpdateCpuFlag );
			}
			return ( bRet );
		}

		/// <summary>
		/// Reads the profile data
		/// </summary>
		/// <param name="szProfileAllPath">Profile path</param>
		public bool GetProfileData( string szProfileAllPath )
		{
			bool bRet = true;
			UnitdiagnosticsProfileDataAnalysis analysis = null;
			UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stUnitInfo = new UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO();
			UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stUnitInfo2 = new UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO();
			UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stUnitInfo3 = new UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO();

			try
			{
				// Any exception while parsing the profile is caught below. It sets an error code
				// in hidden mode, or shows a message chosen by series and support level, and
				// returns false.
				analysis = new UnitdiagnosticsProfileDataAnalysis( szProfileAllPath );

				analysis.GetSupportFunction( ref m_stSupportFunctionList );
				analysis.GetAllErrorListFromProfile( ref m_stErrorAllInfoList );
				analysis.GetAllCommonInfoListFromProfile( ref m_stCommonInfoList );

				// Ports 1 to 3 that have a common-info entry each set bit (port - 1) in
				// m_iPortUseInfo and add one to m_iProfilePortSetNum. For example, entries for
				// ports 1 and 3 give mask 5 and count 2.
				m_iProfilePortSetNum = 0;
				m_iPortUseInfo = 0;
				stUnitInfo = m_stCommonInfoList.FirstOrDefault( info1 => info1.iPortNumber == 1 );
				stUnitInfo2 = m_stCommonInfoList.FirstOrDefault( info2 => info2.iPortNumber == 2 );
				stUnitInfo3 = m_stCommonInfoList.FirstOrDefault( info3 => info3.iPortNumber == 3 );
				if ( stUnitInfo.iPortNumber == 1 )
				{
					m_iPortUseInfo |= ( 1 << ( stUnitInfo.iPortNumber - 1 ) );
					m_iProfilePortSetNum++;
				}
				if ( stUnitInfo2.iPortNumber == 2 )
				{
					m_iPortUseInfo |= ( 1 << ( stUnitInfo2.iPortNumber - 1 ) );
					m_iProfilePortSetNum++;
				}
				if ( stUnitInfo3.iPortNumber == 3 )
				{
					m_iPortUseInfo |= ( 1 << ( stUnitInfo3.iPortNumber - 1 ) );
					m_iProfilePortSetNum++;
				}

				analysis.GetAnalysisFormatData( ref m_stAnalysisInfo );
				analysis.GetAnalysisJumpInfo( ref m_stAnalysisJumpInfo );
				analysis.GetAnalysisEventDetailPolicy( ref m_stShowDetailInfo );

				// The connector type is read only when m_iRetSupport is 1.
				if ( 1 == m_iRetSupport )
				{
					analysis.GetConnectorType( ref m_szConnectorTypeData );
				}
			}
			catch
			{
				if ( IsOpenIFHiddenMode() )
				{
					SetErrorCodeOpenIF( GXW3_ERROR_UNITDIAGNOSTICS_NOT_SUPPORT );
				}
				else
				{
					if ( ProfileSeries_L == m_iProfileTargetSeries )
					{
						MessageBox.Show( UnitdiagnosticsMessage.Instance.GetString( GXW3StringID.ml_uniterror_Lunitid_3000020 ),
							 UnitdiagnosticsMessage.Instance.GetString( GXW3StringID.mi_uniterror_dialogname_3000002 ), MessageBoxButtons.OK,
							 MessageBoxIcon.Asterisk );
					}
					else if ( 1 == m_iRetSupport )
					{
						MessageBox.Show( UnitdiagnosticsMessage.Instance.GetString( GXW3StringID.ml_uniterror_unitid_3000017 ),
							 UnitdiagnosticsMessage.Instance.GetString( GXW3StringID.mi_uniterror_dialogname_3000002 ), MessageBoxButtons.OK,
							 MessageBoxIcon.Asterisk );
					}
					else
					{
						MessageBox.Show( UnitdiagnosticsMessage.Instance.GetString( GXW3StringID.ml_uniterror_dataread_3000007 ),
							 UnitdiagnosticsMessage.Instance.GetString( GXW3StringID.mi_uniterror_dialogname_3000002 ), MessageBoxButtons.OK,
							 MessageBoxIcon.Asterisk );
					}
				}
				bRet = false;
			}
			finally
			{
				// The native profile analysis is deleted on both success and failure, so no parsed
				// data outlives this call except the lists copied into fields.
				if ( analysis != null )
				{
					analysis.DeleteNativeProfileAnalysis();
				}
			}
			return ( bRet );
		}

		/// <summary>
		/// Creates the detail string for display
		/// </summary>
		/// <param name="iProperty">Detail level</param>
		/// <param name="bDataList">Detail data</param>
		/// <param name="szDispString">Display string</param>
		/// <param name="szDispTitleString">Display title</param>
		/// <param name="bJump">Whether a jump is possible</param>
		/// <param name="stProfileJumpInfo">Profile jump information</param>
		/// <param name="policyBits">Items to display</param>
		public bool DispDetailString( int iProperty, List<Byte> bDataList, ref string szDispString,
			ref string szDispTitleString, ref bool bJump, ref stProfileJumpInfo stProfileJumpInfo, ref bool[] policyBits )
		{
			Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider provider;
			new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>( out provider );
			// The product type returned for this query is compared with QCPUS2 below to choose a
			// separate decoding path.
			int model = provider.GetSupportInfo( (ulong)SupportFunction_HWInfo.ProductType, (ulong)ProductType.LCPUS1 );

			// An empty policy array means nothing may be shown, so both strings become "-" and the
			// result is true.
			if ( 0 == policyBits.Length )
			{
				szDispString = "-";
				szDispTitleString = "-";
				return true;
			}

			// Bit 8 of iProperty is a flag and the low 8 bits are the detail level. For example,
			// 0x101 gives on = true and level 1.
			bool on = ( iProperty & 256 ) == 256;
			iProperty &= 255;

			int iLoop1 = 0;
			int iLoop2 = 0;
			int iStartAddress = 0;
			int iStructNum = 0;
			bJump = false;
			int iAllDataNum = (int)bDataList.Count();
			// Field values are read from the list returned by GetLocalDataList, while end checks
			// use the count of bDataList.
			List<byte> bDataTenvList = GetLocalDataList( bDataList );

			try
			{
				// Level 1 with the flag set on a QCPUS2 model uses GetJumpInfoM2G to build the
				// string. The result is true only if the title for that level is also found.
				if ( iProperty == 1 && on && model == (int)ProductType.QCPUS2 )
				{
					bool res_result = GetJumpInfoM2G( iProperty, bDataList, ref bJump, ref stProfileJumpInfo, ref szDispString );
					if ( res_result )
					{
						res_result = false;
						for ( iLoop1 = 0; iLoop1 < m_stAnalysisInfo.Count; iLoop1++ )
						{
							if ( iProperty == m_stAnalysisInfo[iLoop1].iLevel )
							{
								szDispTitleString = m_stAnalysisInfo[iLoop1].szTitle;
								res_result = true;
								break;
							}
						}
					}
					return res_result;
				}

				GetJumpInfo( iProperty, bDataList, ref bJump, ref stProfileJumpInfo );
			}
			catch
			{
				// An exception while getting jump information, on either path, marks a jump as
				// possible and continues with normal decoding.
				bJump = true;
			}

			for ( iLoop1 = 0; iLoop1 < m_stAnalysisInfo.Count; iLoop1++ )
			{
				if ( iProperty == m_stAnalysisInfo[iLoop1].iLevel )
				{
					szDispTitleString = m_stAnalysisInfo[iLoop1].szTitle;

					// Skips the first two bytes and reads bytes 2 and 3 as a big-endian mask of
					// the fields to show. For example, 0x00, 0x05 give mask 5, so fields 0 and 2
					// are shown.
					iStartAddress += 2;
					UInt16 usParam = bDataTenvList[iStartAddress];
					iStartAddress++;
					usParam =(ushort)(usParam << 8);
					Byte bData = bDataTenvList[iStartAddress];
					iStartAddress++;
					UInt16 usInfo =(ushort)(bData + usParam);
					bool bBitFlag = false;
					bool bWordFlag = false;
					bool bStructNon = false;
					int iChangeFile = 0;
					int iAddNum = 0;
					int iStructTotal = 0;
					int iStructType = 0;
					int iStructDeta = 0;
					int iDispSearNum = 0;

					// The number of fields in the format limits how many values can be shown.
					iChangeFile = m_stAnalysisInfo[iLoop1].stEachDataList.Count;
					UnitdiagnosticsProfileDataAnalysis stProfiDataAnaly = new UnitdiagnosticsProfileDataAnalysis();
					int policyTempLoop = 0;

					// Each pass takes the next low bit of the mask and ANDs it with the matching
					// policy bit. Bits beyond the end of policyBits count as off.
					for ( iLoop2 = 2; iLoop2 < iAllDataNum; iLoop2++ )
					{
						UInt16 uswork = 0;
						UInt16 uswork2 = 1;
						uswork = (UInt16)( usInfo & uswork2 );
						usInfo >>= 1;
						UInt64 ulwork = 0;

						if ( policyTempLoop < policyBits.Length )
						{
							uswork = ( policyBits[ policyTempLoop ] ? uswork : (ushort)0 );
						}
						else
						{
							uswork = 0;
						}
						++policyTempLoop;

						if ( uswork2 == uswork )
						{
							// Display stops once as many fields have been shown as the format
							// defines, or once the read position passes the end of the data.
							if ( iDispSearNum >= iChangeFile || bDataList.Count <= iStartAddress )
							{
								break;
							}

							int iChangenum = 0;
							bool CheckPostitive = true;
							int iDispByte = 0;
							// An empty data type marks a structure whose member sizes come from
							// StructDataDispSize. Other types get their radix, sign flag and digit
							// count from ChangeDataTypeToDispNumInfo.
							if ( string.IsNullOrEmpty( m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].szDataType ) || bStructNon )
							{
								bStructNon = true;
								StructDataDispSize( iLoop1, iAddNum, iStructDeta, ref iDispByte, ref iStructTotal, ref stProfiDataAnaly );
							}
							else
							{
								stProfiDataAnaly.ChangeDataTypeToDispNumInfo( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].szDataType,
									 ref iChangenum, ref CheckPostitive, ref iDispByte );
							}

							UInt16 uswork3 = 0;

							// string
							string szDispstring = "";

							UInt32 uiIP41 = 0;
							UInt32 uiIP42 = 0;
							UInt32 uiIP43 = 0;
							UInt32 uiIP44 = 0;

							if ( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].iByteSize == 0 || bStructNon )
							{
								if ( m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].stDispStringList != null )
								{
									// Inside a structure, two 1-byte members share a big-endian
									// word. The first takes the byte at +1 and the second the byte
									// at -1, so a pair at offset 4 reads bytes 5 then 4 and ends
									// at 6.
									switch ( iDispByte )
									{
										case 1:
											{
												// bit
												if ( !bWordFlag )
												{
													ulwork = bDataTenvList[iStartAddress + 1];
													iStartAddress++;
													bWordFlag = true;
												}
												else
												{
													ulwork = bDataTenvList[iStartAddress - 1];
													iStartAddress++;
													bWordFlag = false;
												}
												break;
											}
										case 2:
											{
												// word
												usParam = bDataTenvList[iStartAddress];
												iStartAddress++;
												usParam = (ushort)( usParam << 8 );
												ulwork = usParam;
												ulwork += bDataTenvList[iStartAddress];
												iStartAddress++;
												break;
											}
									}
								}
							}

							switch ( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].iByteSize )
							{
								case 1:
									{
										// bit
										if ( !bBitFlag )
										{
											ulwork = bDataTenvList[iStartAddress + 1];
											iStartAddress++;
											bBitFlag = true;
										}
										else
										{
											ulwork = bDataTenvList[iStartAddress - 1];
											iStartAddress++;
											bBitFlag = false;
										}
										break;
									}
								case 2:
									{
										// word
										usParam = bDataTenvList[iStartAddress];
										iStartAddress++;
										usParam = (ushort)( usParam << 8 );
										ulwork = usParam;
										ulwork += bDataTenvList[iStartAddress];
										iStartAddress++;
										break;
									}
								case 4:
									{
										if ( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].szDataType == "IP_V4" )
										{
											uiIP41 = bDataTenvList[iStartAddress + 2];
											uiIP42 = bDataTenvList[iStartAddress + 3];
											uiIP43 = bDataTenvList[iStartAddress];
											uiIP44 = bDataTenvList[iStartAddress + 1];
											iStartAddress = (int)( iStartAddress + 4 );
										}
										else
										{
											// Other 4-byte values join two big-endian words with
											// the first as the low half. For example, bytes {0x56,
											// 0x78, 0x12, 0x34} give 0x12345678.
											usParam = bDataTenvList[iStartAddress];
											iStartAddress++;
											usParam = (ushort)( usParam << 8 );
											ulwork = usParam;
											usParam = bDataTenvList[iStartAddress];
											iStartAddress++;
											ulwork = ulwork + usParam;
											ulong ulwork3 = bDataTenvList[iStartAddress];
											iStartAddress++;
											ulwork3 = (ulong)( ulwork3 << 24 );
											ulwork = ulwork + ulwork3;
											ulwork3 = bDataTenvList[iStartAddress];
											iStartAddress++;
											ulwork3 = (ulong)( ulwork3 << 16 );
											ulwork = ulwork + ulwork3;
										}
										break;
									}
								case -1:
									{
										// string
										do
										{
											// A string is read as big-endian 16-bit characters up
											// to and including a zero character.
											usParam = bDataTenvList[iStartAddress];
											iStartAddress++;
											usParam = (ushort)( usParam << 8 );
											uswork3 = usParam;
											uswork3 = (ushort)( uswork3 + bDataTenvList[iStartAddress] );
											iStartAddress++;

											char ch = (char)uswork3;
											szDispstring = szDispstring + ch;
										}
										while ( uswork3 != 0 );
										break;
									}
							}

							// A structure member or zero-size field is normalised to an integer.
							// It is shown as its title plus the number when no display string
							// exists, or else as the entry whose iLevel is the member index and
							// whose iData is the value.
							if ( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].iByteSize == 0 || bStructNon )
							{
								int GetDataResults = 0;
								NormalizeRawValueForEnum( ulwork, m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].szDataType, out GetDataResults );
								int Iwork2 = 0;
								int Iwork3 = 0;
								if ( m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].stDispStringList != null )
								{
									if ( m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].stDispStringList[iStructDeta].szDispString == null )
									{
										szDispString = szDispString + m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].stDispStringList[iStructDeta].szTitle;
										szDispString = szDispString + GetDataResults.ToString();
										szDispString = szDispString + "\n";
									}
									else
									{
										Iwork3 = m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].stDispStringList.Count;
										for ( Iwork2 = 0; Iwork2 < Iwork3; Iwork2++ )
										{
											if ( m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].stDispStringList[Iwork2].iLevel == iStructDeta
												 && m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].stDispStringList[Iwork2].iData == GetDataResults )
											{
												szDispString = szDispString + m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].stDispStringList[Iwork2].szTitle;
												szDispString = szDispString + m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].stDispStringList[Iwork2].szDispString;
												szDispString = szDispString + "\n";
												break;
											}
										}
									}
								}

								iStructDeta++;

								// The structure ends once the member index passes iStructTotal,
								// and both counters are reset for the next field.
								if ( iStructTotal < iStructDeta )
								{
									bStructNon = false;
									iStructTotal = 0;
									iStructDeta = 0;
								}
							}

							else if ( !m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].bChangeFlag )
							{
								// Unmapped fields show the label from szAddString followed by the
								// formatted value.
								szDispString = szDispString + m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].szAddString;

								if ( -1 == m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].iByteSize )
								{
									szDispString = szDispString + szDispstring;
								}
								else
								{
									string IPV4AddressWork1 = "";
									string DataStrdisplay = "";

									if ( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].szDataType == "IP_V4" )
									{
										IPV4AddressWork1 = uiIP41.ToString() + "." + uiIP42.ToString() + "." + uiIP43.ToString() + "." + uiIP44.ToString();
										szDispString = szDispString + IPV4AddressWork1;
									}
									else if ( 0 < iChangenum && 0 < iDispByte )
									{
										// Radix 10 is scaled by the field's minimum increment
										// through MultiplyByMinInc. Radix 16 is zero-padded hex,
										// so 255 with 4 digits gives "00FF". Radix 2 is padded
										// binary, so 5 with 8 digits gives "00000101". A zero
										// radix or digit count falls through to plain decimal.
										if ( iChangenum == 10 )
										{
											szDispString = szDispString + MultiplyByMinInc( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].minIncValue, ulwork, m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].szDataType, 4 );
										}
										else if ( iChangenum == 16 )
										{
											DataStrdisplay = string.Format( "X{0}", iDispByte );
											szDispString = szDispString + ulwork.ToString( DataStrdisplay );
										}
										else if ( iChangenum == 2 )
										{
											DataStrdisplay += System.Convert.ToString( (int)ulwork, 2 ).PadLeft( iDispByte, '0' );
											szDispString = szDispString + DataStrdisplay;
										}
									}
									else
									{
										szDispString = szDispString + ulwork.ToString();
									}
								}
								szDispString = szDispString + "\n";
							}
							else
							{
								string IPV42workaddstring = "";
								// Mapped fields translate the value through stDispStringList. An
								// IP_V4 field is shown without its label, and a value with no
								// matching entry adds nothing.
								if ( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].szDataType == "IP_V4" )
								{
									IPV42workaddstring = uiIP41.ToString() + "." + uiIP42.ToString() + "." + uiIP43.ToString() + "." + uiIP44.ToString();
									szDispString = szDispString + IPV42workaddstring + "\n" ;
								}
								else
								{
									int GetDataResults = 0;
									NormalizeRawValueForEnum(ulwork, m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].szDataType, out GetDataResults);
									foreach ( UnitdiagnosticsProfileDataAnalysis.ST_ANALYSISCHANGEINFO ChangeStr in m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].stDispStringList )
									{
										if ( ChangeStr.iData == GetDataResults )
										{
											szDispString = szDispString + m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].szAddString;
											szDispString = szDispString + ChangeStr.szDispString;
											szDispString = szDispString + "\n";
											break;
										}
									}
								}
							}
							iDispSearNum++;
						}
						else
						{
							// A hidden field still advances the read position by its size, and the
							// bit toggles stay in step, so later fields remain aligned. A
							// zero-size field outside a structure has no known size, so decoding
							// stops there.
							if ( iStructNum >= m_stAnalysisInfo[iLoop1].stEachDataList.Count )
							{
								break;
							}
							int iByteSize = 0;
							if ( bStructNon )
							{
								StructDataDispSize( iLoop1, iAddNum, iStructDeta, ref iByteSize, ref iStructType, ref stProfiDataAnaly );

								if ( 1 == iByteSize )
								{
									// bit
									if ( !bWordFlag )
									{
										bWordFlag = true;
									}
									else
									{
										bWordFlag = false;
									}
								}
							}

							if ( string.IsNullOrEmpty( m_stAnalysisInfo[iLoop1].stEachDataList[iAddNum].szDataType ) && !bStructNon )
							{
								bStructNon = true;
								StructDataDispSize( iLoop1, iAddNum, iStructDeta, ref iByteSize, ref iStructType, ref stProfiDataAnaly );
								if ( 1 == iByteSize )
								{
									// bit
									if ( !bWordFlag )
									{
										bWordFlag = true;
									}
									else
									{
										bWordFlag = false;
									}
								}
							}

							if ( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].iByteSize == 0 && !bStructNon )
							{
								break;
							}
							if ( m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].iByteSize != 0 )
							{
								iByteSize = m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].iByteSize;
							}
							iStartAddress = (int)( iStartAddress + iByteSize );

							if ( 1 == m_stAnalysisInfo[iLoop1].stEachDataList[iStructNum].iByteSize )
							{
								if ( !bBitFlag )
								{
									bBitFlag = true;
								}
								else
								{
									bBitFlag = false;
								}
							}

							iStructDeta++;
							if ( iStructTotal < iStructDeta )
							{
								bStructNon = false;
								iStructTotal = 0;
								iStructDeta = 0;
							}
						}
						// The format index moves one step per field but is stepped back while
						// inside a structure, so iAddNum keeps pointing at the structure entry. At
						// most 16 fields are decoded, one per bit of the mask.
						iStructNum++;
						if ( iStructNum > 15 )
						{
							break;
						}
						if ( !bStructNon )
						{
							iAddNum = iStructNum;
						}
						else
						{
							iStructNum--;
						}

					}
				}
			}
			// Outside the QCPUS2 path the result is always true, even when no level matched and
			// the strings are unchanged.
			return ( true );
		}
		#endregion
	}
}
