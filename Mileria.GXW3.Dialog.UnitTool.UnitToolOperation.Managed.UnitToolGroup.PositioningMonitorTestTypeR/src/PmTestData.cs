/*
 * Drives the positioning module's test mode from the monitor dialog. StartMonitor registers the
 * test grid's addresses with the monitoring base class, starts polling, switches the module into
 * test mode and sets the monitor period, and GetMonitoringData then turns each poll into grid
 * cells. The On... methods turn user actions into requests on one
 * PositioningMonitorConfigMonitorTestIF instance. Each of these requests carries
 * m_IOAddressForTest, so it goes to whatever address SetUnitInfo last stored, or 0 before
 * SetUnitInfo has run. The three start methods follow one pattern: an offline check that the
 * chosen data is in use, then the step settings, then the start request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
	/// <summary>
	/// Uses the inherited m_CabIF, m_partsAddress, m_partsComData, m_monitorComData, m_Convert,
	/// m_TestOffLine and m_UnitCode directly. The per-pane lists are indexed by PANE_TYPE.
	/// </summary>
	class PMTestData : PMMonitoringData
	{
		/*************************************************/
		private int m_AxisCount;

		/*----------------------------------------------------------------------*/
		/* TEST																    */
		/*----------------------------------------------------------------------*/
		private PositioningMonitorConfigMonitorTestIF m_TestIF;
		/// <summary>
		/// Only StartMonitor sets this to true, and only UpdateSystemArea sets it back to false.
		/// TestModeOn skips its request while the flag is true, and TestModeOff sends its request
		/// only while the flag is true.
		/// </summary>
		private bool m_bTestMode;
		/// <summary>
		/// The unit I/O address divided by 16, set in SetUnitInfo.
		/// </summary>
		private ushort m_IOAddressForTest;

		/*----  字句 固定値 等	 ---------------------------------------------*/
		/*		宣言と初期値																 */
		/*		文中直接指定 """""の中の文字列はStringTableから取出し必要			 */
		/****************************************************************************/
		//ＩＤＳ_０００１ "事前に状態更新要求を行って下さい。"
		private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

		/*数値範囲　TS_LEN_MAX単位 　TS_SPEED_MAX単位 の整理*/
		/***************************************************/
		/* 座標長さ(mm,inch,degree,pluse)*/
		/* 座標長さの最小値・最大値 */
		public const ushort TS_LEN_MIN_POSITIONING = 1;
		public const ushort TS_LEN_MAX_POSITIONING = 600;
		public const ushort TS_LEN_MIN_BLOCK = 0;		/* ブロック最小値 */
		public const ushort TS_LEN_MAX_BLOCK = 4;		/* ブロック最大値 */
		public const ushort TS_LEN_MIN_POINT = 1;		/* ポイント最小値 */
		public const ushort TS_LEN_MAX_POINT = 50;		/* ポイント最大値 */
		public const ushort TS_LEN_MIN_AXIS_0 = 0x0000;	/* 座標値最小値:0 */
		public const ushort TS_LEN_MIN_AXIS_1 = 0x0001;	/* 座標値最小値:1 */
		public const ushort TS_LEN_MAX_AXIS = 600; /* 座標値最大値 */
		/* mm時 */
		public const double TS_LEN_MIN_MM = -214748364.8;		/* 最小値 */
		/// <summary>
		/// The mm bounds are the signed 32-bit range divided by 10: -2147483648/10 and
		/// 2147483647/10. The inch bounds below divide the same range by 100000, and the pulse
		/// bounds use it unscaled.
		/// </summary>
		public const double TS_LEN_MAX_MM = 214748364.7;	/* 最大値 */
		/* inch時 */
		public const double TS_LEN_MIN_INCH = -21474.83648;/* 最小値 */
		public const double TS_LEN_MAX_INCH = 21474.83647;	/* 最大値 */
		/* degree時 */
		public const double TS_LEN_MIN_DEG = 0.0;		/* 最小値 */
		public const double TS_LEN_MAX_DEG = 359.99999;	/* 最大値 */
		/* pulse注）不定 */
		public const double TS_LEN_MIN_PLS = -2147483648.0;  /* 最小値 */
		public const double TS_LEN_MAX_PLS = 2147483647.0;   /* 最大値 */

		/* 指定値インチング(mm, inch, degree, pluse)*/
		public const double TS_INTING_MIN_MM = 0.0;		/* 最小値 */
		/// <summary>
		/// The inching bounds scale the 16-bit unsigned maximum in the same way: 65535/10 for mm,
		/// 65535/100000 for inch and degree, and 65535 for pulse.
		/// </summary>
		public const double TS_INTING_MAX_MM = 6553.5;	/* 最大値 */
		public const double TS_INTING_MIN_INCH = 0.0;	/* 最小値 */
		public const double TS_INTING_MAX_INCH = 0.65535;/* 最大値 */
		public const double TS_INTING_MIN_DEG = 0.0;	/* 最小値 */
		public const double TS_INTING_MAX_DEG = 0.65535;	/* 最大値 */
		public const double TS_INTING_MIN_PLS = 0.0; 	/* 最小値 */
		public const double TS_INTING_MAX_PLS = 65535.0;	/* 最大値 */

		/* 指定速度(mm, inch, degree, pluse)*/
		/* 指定速度設定値チェック */
		public const double TS_SPEED_MIN_MM = 0.01;			/* 最小値 */
		public const double TS_SPEED_MAX_MM = 20000000.00;	/* 最大値 */
		public const double TS_SPEED_MIN_INCH = 0.001;	/* 最小値 */
		public const double TS_SPEED_MAX_INCH = 2000000.0;	/* 最大値 */
		public const double TS_SPEED_MIN_DEG = 0.001;	/* 最小値 */
		public const double TS_SPEED_MAX_DEG = 3000000.0;	/* 最大値 */
		

		/* 加減速時定数オーバーライド値 */
		public const int CM_AXCT_OVER_WRITE_LO = 0; /* 最小値 */
		public const int CM_AXCT_OVER_WRITE_HI = 300;/* 最大値 */

		/* 加速時定数設定値 */
		public const int CM_AXCT_ACC_TIME_LO = 0;/* 最小値 */
		public const int CM_AXCT_ACC_TIME_HI = 8388608;/* 最大値 */
		/* 加速時定数設定値 */
		public const int CM_AXCT_DEC_TIME_LO = 0;/* 最小値 */
		public const int CM_AXCT_DEC_TIME_HI = 8388608;/* 最大値 */

		/* pulse注） 指定速度設定値チェック */
		public const double  TS_SPEED_MIN_PLS = 1.0;  /* 最小値 */
		public const double TS_SPEED_MAX_PLS = 1000000.0;/* 最大値 */

		/* MPG */
		public const int CM_AXCT_MPG_LO = 1; /* 最小値 */
		public const int CM_AXCT_MPG_HI = 10000; /* 最大値 */

		/*****************************************************/

		/* START_REQの元準備 */
		private const int CM_AXCT_STEP_START_REQ	= 1;		/* STEP開始要求 		*/
		private const int CM_AXCT_STEP_START		= 0;		/* STEP開始情報    		*/
		/// <summary>
		/// SetStepMode writes ENA or DIS to stepEnable and DEC or DATANO to stepMode. These
		/// constants share the values 0 and 1, so only the field they go into tells them apart.
		/// </summary>
		private const int CM_AXCT_STEP_ENA			= 1;		/* STEP有効     		*/
		private const int CM_AXCT_STEP_DIS			= 0;		/* STEP無効     		*/
		private const int CM_AXCT_STEP_DEC			= 0;		/* ステップ減速	 	*/
		private const int CM_AXCT_STEP_DATANO		= 1;		/* DataNoで指定（ＦＷモードへ）	*/

		/************************************************/
		/*  照合用の各単位   1-mm, 2-inch, 3-degree, 4-pls  */
		public enum PR1_TYPE
		{
			/// <summary>
			/// The values 0 to 3 index the four slots of dataList in OnStartMultiple.
			/// GetConvertType casts a raw word to this type, so a word of 2 comes back as DEGREE.
			/// </summary>
			MM = 0,
			INCH = 1,
			DEGREE = 2,
			PULSE = 3
		};
		public enum START_TYPE
		{
			/// <summary>
			/// Values run 0 to 3 in declaration order and go unchanged into STCMSTART.startMode.
			/// OnStartOpr passes its argument straight through.
			/// </summary>
			Positioning = 0,/* 位置決め動作					*/
			Block,		/* ﾌﾞﾛｯｸ動作						*/
			Opr,		/* 原点復帰						*/
			Hi_Opr,		/* 高速原点復帰					*/
		};



		/// <summary>
		/// After the base constructor, creates the test interface and the string table, then sets
		/// m_testMode on the inherited m_CabIF.
		/// </summary>
		public PMTestData(string szUnitName)
			:base(szUnitName)
		{
			m_TestIF = new PositioningMonitorConfigMonitorTestIF();
			m_stringTable = StringTable.CreateStringTable<PMTestData>(this);
            m_CabIF.m_testMode = true;
        }

		/// <summary>
		/// アドレス情報を初期化
		/// </summary>
		/// <param name="ioAddress">I/Oアドレス</param>
		/// <param name="properCode">proper code</param>
		public override void SetUnitInfo(ushort ioAddress, uint properCode)
		{
			// Sets up the base class first, then divides the address by 16 and drops the
			// remainder. For example, 0x0040 (64) gives 4, and 0x0048 (72) also gives 4.
			base.SetUnitInfo(ioAddress, properCode);
			
			/* StatusRequest, UpdateTestDataのための */
			m_IOAddressForTest = (ushort)(ioAddress / 16);

		}
		/// <summary>
		/// 監視中データの取得開始
		/// </summary>
		/// <param name="timeCheck">データ更新時間</param>
		/// <param name="drvTimeCheck"></param>
		/// <returns></returns>
		public bool StartMonitor(ushort timeCheck, ushort drvTimeCheck)
		{

			// The conversion entries and the left pane's address and data lists are built from the
			// two PMTestAddressMap tables, and only after that is the hidden pane started.
			// GetMonitoringData later reads the left-pane lists filled here.
			bool bRet = false;

			/*-------------------------------------------------------------------*/
			/*ステータス情報*/
			CreateCabRegistDataforConvertUnit(PMMonitorConvertMap.TestMonitorAddressMap, PMTestAddressMap.OperationMonitorGridData);
			/*mode切替え時の修正（左部の修正）*/
			CreateCabRegistDataForLeftPane(PMTestAddressMap.OperationMonitorAxisAddressMap, PMTestAddressMap.OperationMonitorGridData, ref m_partsAddress[(int)PANE_TYPE.UPDATE_DATA_TYPE_LEFT_PANE], ref m_partsComData[(int)PANE_TYPE.UPDATE_DATA_TYPE_LEFT_PANE]); //mcode 포함
			
			/*-------------------------------------------------------------------*/
			/*Test時の修正*/
			
			/*ローコードのステータス情報*/
			bRet = this.StartMonitor(PANE_TYPE.UPDATE_DATA_TYPE_HIDDEN_PANE);

			// m_bTestMode is not set in this branch. Unless it was already true, the check below
			// stops monitoring again and returns false.
			if(!bRet)
			{/*監視開始失敗*/
				StopMonitor();
			}
			else
			{/*監視開始成功*/
				/*TestModeならばコントロールを開放*/
				if(this.TestModeOn())
				{
					m_bTestMode = true;
				}
			}
			/*データをもらえるはず*/
			
			if(!m_bTestMode)
			{/*Testモードでなければ抜ける*/
				// Reached when starting the pane failed or the module refused test mode. The
				// period is not written in either case.
				StopMonitor();
				return false;
			}
			

			// The periods are stored on the interface before PeriodicalWrite, which is given only
			// the address and the mode flag.
			m_TestIF.m_timeCheck = timeCheck;
			m_TestIF.m_drvTimeCheck = drvTimeCheck;

			/*監視周期データを設定*/
			bRet = m_TestIF.PeriodicalWrite(m_IOAddressForTest, m_bTestMode);
			// Both false returns come after StopMonitor, so a false result from StartMonitor
			// leaves monitoring stopped.
			if(!bRet)
			{
				StopMonitor();
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// 軸数を設定
		/// </summary>
		/// <param name="count">設定する軸数</param>
		public override void SetAxisCount(int count)
		{
			// Kept here because TestModeOn and TestModeOff send it to the module as a ushort.
			m_AxisCount = count;
			base.SetAxisCount(count);
		}

		/// <summary>
		/// Monitorで表示されるGridを作成
		/// </summary>
		/// <param name="grid"></param>
		public void CreateMonitorArea(ref C1FlexGrid grid)
		{
			CreateGridTypeRowCol(PMTestAddressMap.OperationMonitorGridData, PMTestAddressMap.OperationMonitorAxisAddressMap, ref grid);
		}

		/// <summary>
		/// 監視中データの取得
		/// </summary>
		/// <param name="grid"></param>
		/// <returns></returns>
		public bool GetMonitoringData(ref C1FlexGrid grid)
		{
			ushort errorCode;
			ushort warningCode;
			ulong cabStatus;

			// Get Bit Info and Convert.
			cabStatus = GetMonitorData(false);
			// Any status other than MELDFW_SUCCESS returns false before the grid is touched.
			if (cabStatus != GXW3Result.MELDFW_SUCCESS)
			{
				return false;
			}

			// Both lists put the left pane first and the hidden pane second, so the address list
			// and the data list follow the same order.
			List<List<ST_DEVICE_ADDRESS>> partsAddress = new List<List<ST_DEVICE_ADDRESS>>() 
																{m_partsAddress[(int)PANE_TYPE.UPDATE_DATA_TYPE_LEFT_PANE],
																 m_partsAddress[(int)PANE_TYPE.UPDATE_DATA_TYPE_HIDDEN_PANE]};
			List<ST_MONITOR_COM_DATA> parrsComData = new List<ST_MONITOR_COM_DATA>() 
																{m_partsComData[(int)PANE_TYPE.UPDATE_DATA_TYPE_LEFT_PANE],
																 m_partsComData[(int)PANE_TYPE.UPDATE_DATA_TYPE_HIDDEN_PANE]};

			// Converts the polled m_monitorComData into the two panes' data. The grid is then
			// written from the test tables and conversion maps.
			m_Convert.ConvertDataSplit(partsAddress, m_monitorComData, ref parrsComData);
			SetMonitorDataGridRowCol(PMTestAddressMap.OperationMonitorAxisAddressMap, PMTestAddressMap.OperationMonitorGridData, PMMonitorConvertMap.TestMonitorAddressMap, PMMonitorConvertMap.TestMonitorConvertMap, ref grid);

			errorCode = GetErrorCode();
			warningCode = GetWarningCode();

			return true;
		}

		/// <summary>
		/// TestMode 開始 to CM : TestData FW HOT key 
		/// </summary>
		/// <returns></returns>
		public bool TestModeOn()
		{
			// Passes the axis count, the offline flag and the unit code. This method does not set
			// m_bTestMode; StartMonitor sets it after a true result.
			if (!m_bTestMode)
			{
				// TestModeOn : Except M Code off checking 
				if(!m_TestIF.TestModeOn(m_IOAddressForTest, (ushort)m_AxisCount, m_TestOffLine, (ushort)m_UnitCode))
				{
					return false;
				} 
			}
			return true;
		}

		/// <summary>
		/// TestModeの終了
		/// </summary>
		/// <returns></returns>
		/// <!--since.2018/06/13-->
		public bool TestModeOff()
		{
			// Returns false only when a request was sent and failed. Outside test mode it returns
			// true without sending anything.
			if (m_bTestMode)
			{
				if (!m_TestIF.TestModeOff(m_IOAddressForTest, (ushort)m_AxisCount, (ushort)m_UnitCode))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// システムエリアの更新要求
		/// </summary>
		/// <returns></returns>
		public bool UpdateSystemArea()
		{
			if (!m_TestIF.WriteTestUpdateFlg(m_IOAddressForTest))
			{
				// Clearing the flag makes the next TestModeOn call send its request again instead
				// of returning true at once.
				m_bTestMode = false;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each start method calls this after its data check and before the start request, and a
		/// false result cancels the start. For example, chkStepFlg true with combo index 2 gives
		/// stepEnable 1 (ENA) and stepMode 1 (DATANO), because any index other than 0 selects
		/// DATANO.
		/// </summary>
		bool SetStepMode(ushort axis, bool chkStepFlg, int CmbStepSel)
		{
			PositioningMonitorConfigMonitorTestIF.STCMSTEPINF chgParam = new PositioningMonitorConfigMonitorTestIF.STCMSTEPINF();

			if (chkStepFlg)
			{
				chgParam.stepEnable = CM_AXCT_STEP_ENA;
			}
			else
			{
				chgParam.stepEnable = CM_AXCT_STEP_DIS;
			}
			if (CmbStepSel == 0)
			{
				chgParam.stepMode = CM_AXCT_STEP_DEC;
			}
			else
			{
				chgParam.stepMode = CM_AXCT_STEP_DATANO;
			}
			bool bRet = m_TestIF.RequestStepInf(m_IOAddressForTest, (ushort)axis, ref chgParam);
			return bRet;
			
		}
		/// <summary>
		/// Positioning単独で始動
		/// </summary>
		/// <param name="axis">軸番号</param>
		/// <param name="dataNo">データ番号</param>
		public void OnStartPositioning(ushort axis, ushort dataNo, bool chkStepFlg, int CStepMode)		/*ﾌﾟﾛｸﾞﾗﾑ位置決め始動*/
		{
			// The in-use check runs only when m_TestOffLine is set; otherwise the method goes
			// straight to the step settings. The check gets the data number minus one, so data 1
			// is checked as 0, and data 0 becomes 65535 after the ushort cast.
			bool bRetval = true;
			bool usingFlg = false;
			if (m_TestOffLine)
			{
				bRetval = m_TestIF.ChkPosiInf(m_IOAddressForTest, axis, (ushort)(dataNo - 1), ref usingFlg);
				if (bRetval && !usingFlg)
				{
					// The message appears only when the check succeeded but reported the data as
					// not in use. A failed check returns without a message.
					MessageBox.Show(m_stringTable.GetString((SID.IDS_UTS_FAILURE_1)), m_stringTable.GetCommonString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					bRetval = false;
				}//using flag=0 : File Open
			}
			if (!bRetval)
			{
				return;
			}
			bRetval = SetStepMode(axis, chkStepFlg, CStepMode);
			if (!bRetval)
				return;

			PositioningMonitorConfigMonitorTestIF.STCMSTART chgParam = new PositioningMonitorConfigMonitorTestIF.STCMSTART();
			// The data number goes into the start request unchanged, not reduced as it was for the
			// check. Block and point stay zero.
			chgParam.startMode = (ushort)START_TYPE.Positioning;
			chgParam.dataNo = dataNo;
			chgParam.blockNo = 0;
			chgParam.pointNo = 0;
			m_TestIF.RequestAxisStart(m_IOAddressForTest, (ushort)axis, ref chgParam);
		}
		/// <summary>
		/// Block単独で始動
		/// </summary>
		/// <param name="axis">軸番号</param>
		/// <param name="block">ブロック番号</param>
		/// <param name="point">ポイント番号</param>
		/// <param name="chkStepFlg"></param>
		/// <param name="CStepMode"></param>
		public void OnStartBlock(ushort axis, ushort block, ushort point, bool chkStepFlg, int CStepMode)					/*ﾌﾞﾛｯｸ始動*/
		{
			bool bRetval = true;
			bool usingFlg = false;
			if (m_TestOffLine)
			{
				// Only the point number is reduced by one for the check. The block number is
				// passed as given, and both go unchanged into the start request.
				bRetval = m_TestIF.ChkPosiInfBlock(m_IOAddressForTest, axis, block, (ushort)(point - 1), ref usingFlg);
				if (bRetval && !usingFlg)
				{
					MessageBox.Show(m_stringTable.GetString((SID.IDS_UTS_FAILURE_1)), m_stringTable.GetCommonString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					bRetval = false;
				}//using flag=0 : File Open
			}
			if (!bRetval)
			{
				return;
			}
			bRetval = SetStepMode(axis, chkStepFlg, CStepMode);
			if (!bRetval)
				return;
			
			PositioningMonitorConfigMonitorTestIF.STCMSTART chgParam = new PositioningMonitorConfigMonitorTestIF.STCMSTART();

			chgParam.startMode = (ushort)START_TYPE.Block;
			chgParam.dataNo = 0;
			chgParam.blockNo = block;
			chgParam.pointNo = point;
			m_TestIF.RequestAxisStart(m_IOAddressForTest, axis, ref chgParam);
		}
		/// <summary>
		/// 複数でいっぺんに始動
		/// </summary>
		/// <param name="axis"></param>
		/// <param name="dataList"></param>
		/// <param name="chkStepFlg"></param>
		/// <param name="CStepMode"></param>
		public void OnStartMultiple(ushort axis, List<ushort> dataList, bool chkStepFlg, int CStepMode)		/*同時始動*/
		{
			// dataList needs at least four entries, read at the PR1_TYPE indexes 0 to 3, and a
			// zero entry skips its check and counts as passed. For example, offline with {3, 0, 0,
			// 5} the method checks data 2 and 4. If either check fails, one message is shown and
			// nothing starts.
			bool bRetval = true;
			bool usingFlg = false;
			if (m_TestOffLine)
			{
				bool chkFlg1 = false;
				bool chkFlg2 = false;
				bool chkFlg3 = false;
				bool chkFlg4 = false;
				if (dataList[(int)PR1_TYPE.MM] != 0)	//mm
				{
					chkFlg1 = m_TestIF.ChkPosiInf(m_IOAddressForTest, axis, (ushort)(dataList[(int)PR1_TYPE.MM] - 1), ref usingFlg);
					if (chkFlg1 && !usingFlg)
					{
						chkFlg1 = false;
					}//using flag=0 : File Open
				}
				else
				{
					chkFlg1 = true;
				}
				if (dataList[(int)PR1_TYPE.INCH] != 0)	//inch
				{
					chkFlg2 = m_TestIF.ChkPosiInf(m_IOAddressForTest, axis, (ushort)(dataList[(int)PR1_TYPE.INCH] - 1), ref usingFlg);
					if (chkFlg2 && !usingFlg)
					{
						chkFlg2 = false;
					}//using flag=0 : File Open
				}
				else
				{
					chkFlg2 = true;
				}
				if (dataList[(int)PR1_TYPE.DEGREE] != 0)	//degree
				{
					chkFlg3 = m_TestIF.ChkPosiInf(m_IOAddressForTest, axis, (ushort)(dataList[(int)PR1_TYPE.DEGREE] - 1), ref usingFlg);
					if (chkFlg3 && !usingFlg)
					{
						chkFlg3 = false;
					}//using flag=0 : File Open
				}
				else
				{
					chkFlg3 = true;
				}
				if (dataList[(int)PR1_TYPE.PULSE] != 0)	//pls
				{
					chkFlg4 = m_TestIF.ChkPosiInf(m_IOAddressForTest, axis, (ushort)(dataList[(int)PR1_TYPE.PULSE] - 1), ref usingFlg);
					if (chkFlg4 && !usingFlg)
					{
						chkFlg4 = false;
					}//using flag=0 : File Open
				}
				else
				{
					chkFlg4 = true;
				}
				if (!chkFlg1 || !chkFlg2 || !chkFlg3 || !chkFlg4)
				{
					MessageBox.Show(m_stringTable.GetString((SID.IDS_UTS_FAILURE_1)), m_stringTable.GetCommonString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					bRetval = false;
				}
				else
				{
					bRetval = true;
				}
			}
			if (!bRetval)
			{
				return;
			}
			bRetval = SetStepMode(axis, chkStepFlg, CStepMode);
			if (!bRetval)
				return;
			// The four entries are sent as given, without the minus one used in the checks.
			m_TestIF.RequestSimltansAxis(m_IOAddressForTest, axis, dataList[(int)PR1_TYPE.MM], dataList[(int)PR1_TYPE.INCH], dataList[(int)PR1_TYPE.DEGREE], dataList[(int)PR1_TYPE.PULSE]);
			return;
		}
		/// <summary>
		/// JOG動作による始動
		/// </summary>
		/// <param name="axis">軸番号</param>
		/// <param name="fwdRev">移動方向</param>
		/// <param name="inchingValue">指定値インチング</param>
		/// <param name="jogSpeed">JOG速度</param>
		public void OnStartJOG(ushort axis, bool fwdRev, ushort inchingValue, ulong jogSpeed)			/*JOG*/
		{
			// The direction travels as a separate argument, and only the inching value and JOG
			// speed go in the structure.
			PositioningMonitorConfigMonitorTestIF.STCMJOGSPEED chgParam = new PositioningMonitorConfigMonitorTestIF.STCMJOGSPEED();

			chgParam.inchingValue = inchingValue;
			chgParam.jogSpeed = jogSpeed;
			m_TestIF.RequestJOGStart(m_IOAddressForTest, (ushort)axis, fwdRev, ref chgParam);
		}

		/// <summary>
		/// JOGストップ
		/// </summary>
		/// <param name="axis">軸番号</param>
		public void OnStopJOG(ushort axis)
		{
			m_TestIF.RequestJOGStop(m_IOAddressForTest, (ushort)axis);
		}

		/// <summary>
		/// 原点復帰動作による始動原点
		/// </summary>
		/// <param name="axis">軸番号</param>
		/// <param name="startType">ORG or Hi-ORG</param>
		public void OnStartOpr(ushort axis,START_TYPE startType)
		{
			PositioningMonitorConfigMonitorTestIF.STCMSTART chgParam = new PositioningMonitorConfigMonitorTestIF.STCMSTART();
			chgParam.startMode = (ushort)startType;
			chgParam.dataNo = 0;
			chgParam.blockNo = 0;
			chgParam.pointNo = 0;
			m_TestIF.RequestAxisStart(m_IOAddressForTest, (ushort)axis, ref chgParam);
		}

		/// <summary>
		/// スキップ
		/// </summary>
		/// <param name="axis"></param>
		public void OnSkip(ushort axis)
		{
			m_TestIF.RequestSkip(m_IOAddressForTest, axis);
		}
		/// <summary>
		///	軸ストップ
		/// </summary>
		/// <param name="axis">軸番号0始まり</param>
		public void OnStopAxis(ushort axis)
		{
			m_TestIF.StopAxis(m_IOAddressForTest, (ushort)axis);
		}
		/// <summary>
		/// 全軸ストップ
		/// </summary>
		public void OnStopAllAxis()
		{
			m_TestIF.AllStopAxis(m_IOAddressForTest);
		}
		/// <summary>
		/// 動作再開
		/// </summary>
		/// <param name="axis"></param>
		public void OnReStart(ushort axis)
		{
			m_TestIF.RequestReStart(m_IOAddressForTest, (ushort)axis);
		}

		/// <summary>
		/// 位置決め終了
		/// </summary>
		/// <param name="axis"></param>
		public void OnPositioningEnd(ushort axis)
		{
			m_TestIF.RequestContStop(m_IOAddressForTest, (ushort)axis);
		}

		/// <summary>
		/// M code OFF
		/// </summary>
		/// <param name="axis"></param>
		public void OnMCodeOFFRequest(ushort axis)
		{
			m_TestIF.ReqMcodeOff(m_IOAddressForTest, (ushort)axis);
		}
		/// <summary>
		/// エラーのリセット
		/// </summary>
		/// <param name="axis">軸番号</param>
		public void OnErrorReset(ushort axis)
		{
			// Unlike the other axis requests, error reset also sends the unit code.
			m_TestIF.ReqErrAxisReset(m_IOAddressForTest, (ushort)axis, (ushort)m_UnitCode);
		}
		/// <summary>
		/// 表示Stepモード時の[Start]
		/// </summary>
		/// <param name="axis"></param>
		public void OnStepPosiStart(ushort axis)
		{
			m_TestIF.ReqStepPosiStart(m_IOAddressForTest, (ushort)axis);
		}
		/// <summary>
		/// 加減速時定数のオーバーライド
		/// </summary>
		/// <param name="axis">軸番号</param>
		/// <param name="overWrite">加減速時定数オーバーライド値</param>
		/// <param name="accTime">指定値</param>
		/// <param name="decTime">指定値</param>
		/// <param name="accDecEnable">有効データNo</param>
		public void OnOverWrite(ushort axis, ushort overWrite, ushort accTime , ushort decTime, ushort accDecEnable)
		{
			PositioningMonitorConfigMonitorTestIF.STCMOVERWRITE chgParam = new PositioningMonitorConfigMonitorTestIF.STCMOVERWRITE();

			// The acceleration time, deceleration time and enable value go in the nested accDec
			// part. OnSpeedChg below uses the same layout with ulong times.
			chgParam.accDec.accTime = accTime;
			chgParam.accDec.decTime = decTime;
			chgParam.accDec.accDecEnable = accDecEnable;

			chgParam.overWrite = overWrite;
			m_TestIF.RequestOverWrite(m_IOAddressForTest, (ushort)axis, ref chgParam);
		}
		/// <summary>
		/// 設定した移動量で始動
		///	移動可モード中に要求
		/// </summary>
		/// <param name="speedChg">検索速度値</param>
		/// <param name="axis">軸番号</param>
		/// <param name="accTime">指定値</param>
		/// <param name="decTime">指定値</param>
		/// <param name="accDecEnable">有効データNo</param>
		public void OnSpeedChg(ushort axis, ulong speedChg, ulong accTime, ulong decTime, ushort accDecEnable)//移動量
		{
			PositioningMonitorConfigMonitorTestIF.STCMSPEEDCHG chgParam = new PositioningMonitorConfigMonitorTestIF.STCMSPEEDCHG();

			chgParam.accDec.accTime = accTime;
			chgParam.accDec.decTime = decTime;
			chgParam.accDec.accDecEnable = accDecEnable;
			
			chgParam.speedChg = speedChg;
			m_TestIF.RequestSpeedChg(m_IOAddressForTest, (ushort)axis, ref chgParam);
		}
		/// <summary>
		/// 設定した目標位置アドレスで始動
		///	移動可モード中に要求
		/// </summary>
		/// <param name="axis"></param>
		/// <param name="posiAdr">目標位置アドレス</param>
		public void OnPosiChg(ushort axis, Int64 posiAdr)
		{
			m_TestIF.RequestPosiChg(m_IOAddressForTest, (ushort)axis, posiAdr);
		}
		/// <summary>
		/// ShpFileで有効になる機能をON/OFF
		/// </summary>
		/// <param name="axis"></param>
		/// <param name="extOrder">外部入力命令信号(TEST RW BIT bit0-1)</param>
		/// <param name="vpFlg">仮想位置決め(TEST RW BIT bit2)</param>
		/// <param name="pvFlg">パルス有無判定(TEST RW BIT bit3)</param>
		public void OnExtOrder(ushort axis, ushort extOrder, ushort vpFlg, ushort pvFlg)
		{
			// These are three separate writes with no result checked, so a failure in one does not
			// stop the next.
			m_TestIF.WriteExtOrder(m_IOAddressForTest, axis, extOrder);
			m_TestIF.WriteVPEnable(m_IOAddressForTest, axis, vpFlg);
			m_TestIF.WritePVEnable(m_IOAddressForTest, axis, pvFlg);
		}

		/// <summary>
		/// 原動力を用いて外部から指令を与える手動パルス方式の指令
		/// </summary>
		/// <param name="axis">軸番号</param>
		/// <param name="mpgValue">パルス発生器入力値</param>
		/// <param name="mpgEnable">仮想パルス有効フラグ</param>
		public void OnRequestMPG(ushort axis, ulong mpgValue, ushort mpgEnable)
		{
			PositioningMonitorConfigMonitorTestIF.STCMMPGVALUE chgParam = new PositioningMonitorConfigMonitorTestIF.STCMMPGVALUE();

			chgParam.mpgValue = mpgValue;
			chgParam.mpgEnable = mpgEnable;

			m_TestIF.RequestMPG(m_IOAddressForTest, axis, ref chgParam);
		}

		/// <summary>
		/// GridでのError、Warning情報の設置位置を取得する
		/// </summary>
		/// <param name="type">Monitorgridのタイプ(bit値)</param>
		/// <returns>grid行</returns>
		public int GetErrorWarningRowPosition(CLASS_TYPE type)
		{
			// Returns the first matching entry's index plus one, or 0 when no entry matches. With
			// the current table, ERRCODE gives 4 and WARNINGCODE gives 5.
			int row = 0;
			for (int rTemp = 0; rTemp < PMTestAddressMap.OperationMonitorGridData.Length; rTemp++ )
			{	/*エラー情報・ワーニング情報の設置位置を見つける*/
				if(type == PMTestAddressMap.OperationMonitorGridData[rTemp].type)
				{
					row = rTemp + 1;
					break;
				}
			}
			return row;
		}
		/// <summary>
		/// CPUの行番号
		/// </summary>
		/// <param name="axis"></param>
		/// <returns></returns>
		public PR1_TYPE GetConvertType(int axis)
		{
			int ret = 0;

			// The ulong cast turns a negative axis into a very large value, which fails the test,
			// and the method then returns MM (0). Otherwise the hidden pane's short data word at
			// the axis index is returned.
			if((ulong)axis <= m_partsComData[(int)PANE_TYPE.UPDATE_DATA_TYPE_HIDDEN_PANE].shortData.length)
			{
				ret = m_partsComData[(int)PANE_TYPE.UPDATE_DATA_TYPE_HIDDEN_PANE].shortData.dataArr[axis];
			}
			return (PR1_TYPE)ret;
		}

		/// <summary>
		/// GridでのMcode情報設置位置を取得する
		/// </summary>
		/// <returns>gridの行</returns>
		public int GetMCodePosition()
		{
			// There is no break, so the last MCODE entry wins. The single entry at index 29 gives
			// row 30, and 0 means no entry was found.
			int row = 0;
			for (int rTemp = 0; rTemp < PMTestAddressMap.OperationMonitorGridData.Length; rTemp++)
			{	/*Mcode情報の設置位置を見つける*/
				if (CLASS_TYPE.MCODE == PMTestAddressMap.OperationMonitorGridData[rTemp].type)
				{
					row = rTemp + 1;
				}
			}
			return row;
		}

		/// <summary>
		/// MCODE OFF操作を可能にする際
		/// </summary>
		/// <returns>正常</returns>
		public bool GetMCodeONFlg(int axis, int row, C1FlexGrid grid)
		{
			// Row 0 is what the position lookups return when nothing matches.
			if (row == 0)
			{
				return false;
			}
			// Axis n reads column n + 1. Only cell text exactly "1" counts as on, and an empty
			// cell is off.
			if (grid[row, axis + 1] != null && "1" == grid[row, axis + 1].ToString())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// カビネットデータの監視を開始しているかどうか
		/// </summary>
		/// <returns></returns>
		public bool GetCabStartMonitorStatus()
		{
			return m_CabIF.m_bStartCabMonitor;
		}

		/// <summary>
		/// Dzクライアントの配置を解除する
		/// </summary>
		public new void DisposeDzClient()
		{
			// Declared with new, so it runs only when called through a PMTestData reference.
			// Setting m_TestIF to null makes a second call skip the release. The request methods
			// all use m_TestIF, so they must not be called after this.
			if (m_TestIF != null)
			{
				m_TestIF.DisposeDzClient();
				m_TestIF = null;
			}
			base.DisposeDzClient();
		}
	}
}
