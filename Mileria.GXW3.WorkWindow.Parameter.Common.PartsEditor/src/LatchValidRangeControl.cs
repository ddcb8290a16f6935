/*
 * Edits the valid device ranges for latch memory and builds graph data that places them as
 * consecutive blocks of words. The constructor caches device definitions from the hardware info
 * provider, keyed by device code. InitializeControl chooses between a general node table and an
 * FXV node table through hardware support info, and reads the memory capacity. ReadEntity then
 * builds one RangeData per node whose device code has a definition, and records which DataID each
 * device code belongs to. Change notifications on those nodes go to UpdateDeviceRange, which
 * rebuilds the affected range. GetData lays all ranges end to end and appends the high-speed
 * capacity.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Entity.Managed.Base;

using Mileria.GXW3.Exception.Managed;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.WorkWindow.Parameter.Common;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Utility.Managed;



namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	// パートエディタ用

	//==========================================================
	/// <summary>
	/// 有効デバイスレンジ編集（MAIN）
	/// </summary>
	//==========================================================
	public class LatchValidRangeControl : PartsEditorModalDialogControl
	{
        #region member declarations
		//１の場合はFXVとする
		private int m_iPattern;

		/// <summary>
		/// ハイスピードキャパ（FXVのラッチ領域の合計値とするため）
		/// </summary>
		private UInt32 m_dwHiSpeedCapa;

		/// <summary>
		/// ハードウエア情報 有効デバイスレンジ
		/// </summary>
		/// <remarks>
		/// key  : LatchValidRangeCommon.DataID
		/// value: LatchValidRangeCommon.RangeData
		/// </remarks>
		private Dictionary<LatchValidRangeCommon.DataID, LatchValidRangeCommon.RangeData> m_dwDevRange;

		/// <summary>
		/// デバイスの定義情報に存在しない場合の参照用
		/// </summary>
		/// <remarks>
		/// key   : デバイスコード
		/// value : データ種類
		/// </remarks>
		private Dictionary<UInt32, LatchValidRangeCommon.DataID> m_DeviceCode;

		/// <summary>
		/// 【参照】デバイスの定義情報
		/// </summary>
		/// <remarks>
		/// key   : デバイスコード
		/// value : デバイス定義
		/// </remarks>
		private Dictionary<UInt32, DeviceRecord> m_DeviceRecord;

		private List<LatchValidRangeCommon.DataID> m_DataID = new List<LatchValidRangeCommon.DataID>() { 
																										 LatchValidRangeCommon.DataID.X
																										,LatchValidRangeCommon.DataID.Y
																										,LatchValidRangeCommon.DataID.M
																										,LatchValidRangeCommon.DataID.B
																										,LatchValidRangeCommon.DataID.SB
																										,LatchValidRangeCommon.DataID.F
																										,LatchValidRangeCommon.DataID.V
																										,LatchValidRangeCommon.DataID.S
																										,LatchValidRangeCommon.DataID.TSTC
																										,LatchValidRangeCommon.DataID.STSSTC
																										,LatchValidRangeCommon.DataID.CSCC
																										,LatchValidRangeCommon.DataID.LCSLCC
																										,LatchValidRangeCommon.DataID.T
																										,LatchValidRangeCommon.DataID.LT
																										,LatchValidRangeCommon.DataID.ST
																										,LatchValidRangeCommon.DataID.LST
																										,LatchValidRangeCommon.DataID.C
																										,LatchValidRangeCommon.DataID.LC
																										,LatchValidRangeCommon.DataID.D
																										,LatchValidRangeCommon.DataID.W
																										,LatchValidRangeCommon.DataID.SW
																										,LatchValidRangeCommon.DataID.L
															};
		/// <summary>
		/// <term>key</term>
		/// <description>データ種類</description>
		/// <term>value</term>
		/// <description>作開開始ページNodeID</description>
		/// </summary>
		/// <remarks>
		/// FXVでは、X/Y/MまたはB/SBはどれか一方しか使用しない
		/// FXVの場合は、m_dwNodeIDFXVを使用すること
		/// </remarks>
		private Dictionary<LatchValidRangeCommon.DataID, UInt32> m_dwNodeID = new Dictionary<LatchValidRangeCommon.DataID, uint>()
															{
																{LatchValidRangeCommon.DataID.X	   ,LatchValidRangeCommon.NID_DevRangeX},
																{LatchValidRangeCommon.DataID.Y	   ,LatchValidRangeCommon.NID_DevRangeY},
																{LatchValidRangeCommon.DataID.M	   ,LatchValidRangeCommon.NID_DevRangeM},
																{LatchValidRangeCommon.DataID.B	   ,LatchValidRangeCommon.NID_DevRangeB},
																{LatchValidRangeCommon.DataID.SB   ,LatchValidRangeCommon.NID_DevRangeSB},
																{LatchValidRangeCommon.DataID.F	   ,LatchValidRangeCommon.NID_DevRangeF},
																{LatchValidRangeCommon.DataID.V	   ,LatchValidRangeCommon.NID_DevRangeV},
																{LatchValidRangeCommon.DataID.S    ,LatchValidRangeCommon.NID_DevRangeS},
																{LatchValidRangeCommon.DataID.TSTC ,LatchValidRangeCommon.NID_DevRangeT},
																{LatchValidRangeCommon.DataID.STSSTC ,LatchValidRangeCommon.NID_DevRangeST},
																{LatchValidRangeCommon.DataID.CSCC ,LatchValidRangeCommon.NID_DevRangeC},
																{LatchValidRangeCommon.DataID.LCSLCC ,LatchValidRangeCommon.NID_DevRangeLC},
																{LatchValidRangeCommon.DataID.T    ,LatchValidRangeCommon.NID_DevRangeT},
																{LatchValidRangeCommon.DataID.LT   ,LatchValidRangeCommon.NID_DevRangeLT},
																{LatchValidRangeCommon.DataID.ST   ,LatchValidRangeCommon.NID_DevRangeST},
																{LatchValidRangeCommon.DataID.LST  ,LatchValidRangeCommon.NID_DevRangeLST},
																{LatchValidRangeCommon.DataID.C    ,LatchValidRangeCommon.NID_DevRangeC},
																{LatchValidRangeCommon.DataID.LC   ,LatchValidRangeCommon.NID_DevRangeLC},
																{LatchValidRangeCommon.DataID.D	   ,LatchValidRangeCommon.NID_DevRangeD},
																{LatchValidRangeCommon.DataID.W	   ,LatchValidRangeCommon.NID_DevRangeW},
																{LatchValidRangeCommon.DataID.SW   ,LatchValidRangeCommon.NID_DevRangeSW},
																{LatchValidRangeCommon.DataID.L	   ,LatchValidRangeCommon.NID_DevRangeL}
                                                            };
		/// <summary>
		/// Table used when m_iPattern is 1. It adds R and leaves out V, S, LT, LST and the four
		/// secondary entries, so those never get ranges in that mode.
		/// </summary>
		private Dictionary<LatchValidRangeCommon.DataID, UInt32> m_dwNodeIDFXV = new Dictionary<LatchValidRangeCommon.DataID, uint>()
		{
			{LatchValidRangeCommon.DataID.X	   ,LatchValidRangeCommon.NID_DevRangeX},
			{LatchValidRangeCommon.DataID.Y	   ,LatchValidRangeCommon.NID_DevRangeY},
			{LatchValidRangeCommon.DataID.M	   ,LatchValidRangeCommon.NID_DevRangeM},
			{LatchValidRangeCommon.DataID.B	   ,LatchValidRangeCommon.NID_DevRangeB},
			{LatchValidRangeCommon.DataID.SB   ,LatchValidRangeCommon.NID_DevRangeSB},
			{LatchValidRangeCommon.DataID.F	   ,LatchValidRangeCommon.NID_DevRangeF},
			{LatchValidRangeCommon.DataID.T    ,LatchValidRangeCommon.NID_DevRangeT},
			{LatchValidRangeCommon.DataID.ST   ,LatchValidRangeCommon.NID_DevRangeST},
			{LatchValidRangeCommon.DataID.C    ,LatchValidRangeCommon.NID_DevRangeC},
			{LatchValidRangeCommon.DataID.LC   ,LatchValidRangeCommon.NID_DevRangeLC},
			{LatchValidRangeCommon.DataID.D	   ,LatchValidRangeCommon.NID_DevRangeD},
			{LatchValidRangeCommon.DataID.R	   ,LatchValidRangeCommon.NID_DevRangeR},
			{LatchValidRangeCommon.DataID.W	   ,LatchValidRangeCommon.NID_DevRangeW},
			{LatchValidRangeCommon.DataID.SW   ,LatchValidRangeCommon.NID_DevRangeSW},
			{LatchValidRangeCommon.DataID.L	   ,LatchValidRangeCommon.NID_DevRangeL}
		};

        #endregion member declarations
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
		public LatchValidRangeControl(
			EventTransfer EventTransferInstance)
			: base(EventTransferInstance)
		{
			this.m_Dialog = new LatchValidRangeGraphDialog();
			this.m_dwDevRange = new Dictionary<LatchValidRangeCommon.DataID, LatchValidRangeCommon.RangeData>();
			this.m_DeviceCode = new Dictionary<UInt32, LatchValidRangeCommon.DataID>();

			this.m_DeviceRecord = new Dictionary<UInt32, DeviceRecord>();

			IHWInfoProvider axHwInfoProvider;
			ServiceProvider axServiceProvider = new ServiceProvider();
			axServiceProvider.ProvideService<IHWInfoProvider>(out axHwInfoProvider);

			// デバイス定義を取得
			foreach (DeviceRecord r in axHwInfoProvider.GetDeviceRecord())
			{
				// Only the first record for each device code is kept; later records with the same
				// code are skipped.
				if (!m_DeviceRecord.ContainsKey((UInt32)r.ucCode))
				{
					this.m_DeviceRecord.Add((UInt32)r.ucCode, r);
				}
			}
		}

		/// <summary>
		/// TakingOverControl初期化
		/// </summary>
		/// <returns>初期化結果</returns>
		protected override bool
			InitializeControl()
		{
			//MELSEC-Qか、FXVか判定するために使用する
			IHWInfoProvider axHwInfoProvider;
			ServiceProvider axServiceProvider = new ServiceProvider();
			axServiceProvider.ProvideService<IHWInfoProvider>(out axHwInfoProvider);

			// A result of 1 selects the FXV node table, both in ReadEntity and in the notification
			// loop below.
			m_iPattern = axHwInfoProvider.GetSupportInfo(1, 11000);

			UInt32 dwNoDataPoint = 0;
			UInt32 dwDevicePoint = 0;
			UInt32 dwNoDevicePoint = 0;
			UInt32 dwFilingPoint = 0;
			UInt32 dwNoFilingPoint = 0;
			UInt32 dwBatteryLatchPoint = 0;
			string strFileName = String.Empty;
			UInt32 dwFileSize = 0;

			// Fills m_dwHiSpeedCapa, which GetData sends as HiSpeedCapa; the other outputs are not
			// used by this class.
			Boolean blRet = m_ParameterDataAccessor.GetMemoryCapacity(
				ref m_dwHiSpeedCapa,
				ref dwNoDataPoint,
				ref dwDevicePoint,
				ref dwNoDevicePoint,
				ref dwFilingPoint,
				ref dwNoFilingPoint,
				ref dwBatteryLatchPoint,
				ref strFileName,
				ref dwFileSize);

			// On failure, nothing is read and no notifications are registered.
			if (!blRet)
			{
				// メモリ容量が取れない場合はエラー
				return false;
			}

			// Depends on m_iPattern being set above, because it must pick the same node table as
			// the loop below.
			ReadEntity();

			Dictionary<LatchValidRangeCommon.DataID, UInt32> axNodeIDDic = null;
			if (1 == m_iPattern)
			{
				axNodeIDDic = m_dwNodeIDFXV;
			}
			else
			{
				axNodeIDDic = m_dwNodeID;
			}
			// There is one registration per table entry, so a node shared by a main entry and its
			// secondary entry is registered twice in the general table. For example, T and TSTC
			// both use NID_DevRangeT.
			foreach(UInt32 dwNodeID in axNodeIDDic.Values)
			{
				m_EventTransferInstance.SetNotify( this.m_llElementID, dwNodeID, new EventFuncParamArgs(UpdateDeviceRange)); // 現在のノードに対するイベントの登録
			}

			return true;
		}

		/// <summary>
		/// Fills the dictionaries with Add, so they must still be empty as left by the constructor;
		/// Add throws on an existing key.
		/// </summary>
		private void ReadEntity()
		{
			Dictionary<LatchValidRangeCommon.DataID, UInt32> axNodeIDDic = null;
			if (1 == m_iPattern)
			{
				axNodeIDDic = m_dwNodeIDFXV;
			}
			else
			{
				axNodeIDDic = m_dwNodeID;
			}

			// A main entry and its secondary entry read the same node, but GetRange gives them
			// different bit widths.
			foreach (LatchValidRangeCommon.DataID eDataID in axNodeIDDic.Keys)
			{
				UInt32 dwNodeID = axNodeIDDic[eDataID];

				UInt32 dwDevCode = 0;
				LatchValidRangeCommon.RangeData axRangeData = GetRange(eDataID, dwNodeID, out dwDevCode);

				// Nodes whose device code has no definition are left out of both dictionaries.
				// They do not appear in the graph data and cannot be resolved in
				// UpdateDeviceRange.
				if (null != axRangeData)
				{
					this.m_dwDevRange.Add(eDataID, axRangeData);
					// Secondary entries are not mapped by device code, so a code always resolves
					// to its main entry. The remaining device codes must be distinct, because
					// Dictionary.Add throws on a repeated key.
					if (
						   (LatchValidRangeCommon.DataID.TSTC    != eDataID)
						&& (LatchValidRangeCommon.DataID.STSSTC  != eDataID)
						&& (LatchValidRangeCommon.DataID.CSCC    != eDataID)
						&& (LatchValidRangeCommon.DataID.LCSLCC  != eDataID)
						)
					{
						this.m_DeviceCode.Add(dwDevCode, eDataID);
					}
				}
			}
		}

		/// <summary>
		/// 指定NodeIDのエントリ内容作成
		/// </summary>
		/// <param name="dataID">データ種類</param>
		/// <param name="nodeID">NodeID</param>
		/// <param name="devCode">デバイスコード</param>
		/// <returns>有効デバイスレンジ</returns>
		private LatchValidRangeCommon.RangeData
			GetRange(
					 LatchValidRangeCommon.DataID dataID
					,UInt32 nodeID
					,out UInt32 devCode
					)
		{
			// 現在値取得
			UInt32 dwDevCode = 0;
			UInt32 dwDevNo = 0;
			UInt32 dwDevNoUnit = (UInt32) 0x0;
			UInt32 dwDevNoPoint = 0x0;
			// Reads the device code, number unit and point count of the node's current editing
			// value; the device number itself is not used.
			m_EntityAccessor.GetEditingValue_DevRange(nodeID, ref dwDevCode, ref dwDevNo, ref dwDevNoUnit, ref dwDevNoPoint);
			devCode = dwDevCode;

			LatchValidRangeCommon.RangeData r = null;

			// 定義情報が存在する場合に処理
			if (m_DeviceRecord.ContainsKey(dwDevCode))
			{
				// The bit width per point comes from the device definition unless the switch below
				// overrides it.
				UInt32 dwCapacityOfPoints = m_DeviceRecord[dwDevCode].lBitWidth;

				switch (dataID)
				{
					case LatchValidRangeCommon.DataID.TSTC:
					case LatchValidRangeCommon.DataID.STSSTC:
					case LatchValidRangeCommon.DataID.CSCC:
					case LatchValidRangeCommon.DataID.LCSLCC:
						// Secondary entries always count 2 bits per point and LT and LST count 64,
						// whatever the definition says.
						dwCapacityOfPoints = 2;
						break;

					case LatchValidRangeCommon.DataID.LT:
					case LatchValidRangeCommon.DataID.LST:
						dwCapacityOfPoints = 64;
						break;
				}

                RadixType eRadixType = (LatchValidRangeCommon.NumericalScale10 == m_DeviceRecord[dwDevCode].lNumericalScale) ?
                    RadixType.DEC : RadixType.HEX;

				// Capacity in points is the point count times the unit; for example, 16 points
				// with a unit of 1024 give 16384.
				UInt32 capa = dwDevNoPoint * dwDevNoUnit;

				// Start is always 0 here; GetData assigns the real offsets.
				r = new LatchValidRangeCommon.RangeData(0, capa, dwCapacityOfPoints, eRadixType );
			}

			// Returns null when the device code has no definition; devCode is set in either case.
			return r;
		}
		#region 抽象クラスのメソッドの実装
		/// <summary>
		/// グラフパネルに渡すためのデータ取得オブジェクトを生成して返します。
		/// </summary>
		/// <returns>データ取得オブジェクト</returns>
		protected override GraphDTO 
			GetData()
		{
			GraphDTO axGraphDTO = new GraphDTO();

			UInt32 top = 0;
			// Ranges are placed back to back in the dictionary's enumeration order.
			foreach (LatchValidRangeCommon.DataID eDataID in m_dwDevRange.Keys)
			{
				axGraphDTO.Add((UInt32) eDataID, new LatchValidRangeCommon.RangeData(top, m_dwDevRange[eDataID].Capacity, m_dwDevRange[eDataID].CapacityOfPoints, m_dwDevRange[eDataID].RadixType ) );
				// End + 1 of a range starting at 0 is its size in words, so top advances by that
				// size. For example, 1024 one-bit points move it by 64. A range under 16 bits
				// moves it by 0, because End wraps to the maximum value and adding 1 wraps back to
				// 0.
				top = top + m_dwDevRange[eDataID].End + 1;
			}
			// The high-speed capacity read in InitializeControl is added once, after all the
			// ranges.
			axGraphDTO.Add((UInt32) LatchValidRangeCommon.DataID.HiSpeedCapa, m_dwHiSpeedCapa );

			return axGraphDTO;
		}
		#endregion

		#region プロパティを更新

		public void UpdateDeviceRange( ParamEventArgs args )
		{
			// Only DevRange parameters are handled; arguments of any other type leave the ranges
			// unchanged.
			CGCParam_IntermediateParam_DevRange axCGCParam = args.IntParam as CGCParam_IntermediateParam_DevRange;
			if (null != axCGCParam)
			{
				ST_PARAM_DEVRANGE axSTParam = new ST_PARAM_DEVRANGE();
				axCGCParam.GetDevRange(ref axSTParam);
				// The device code must be one recorded by ReadEntity; otherwise the indexer throws
				// KeyNotFoundException.
				LatchValidRangeCommon.DataID eDataID = m_DeviceCode[axSTParam.dwDevCode];
				UInt32 capa = axSTParam.dwDevRangePoint * axSTParam.dwDevRangePointUnit;

				// Only the capacity changes; bit width and radix come from the existing entry.
				// That entry is present because ReadEntity fills m_DeviceCode and m_dwDevRange
				// together.
				m_dwDevRange[eDataID] = new LatchValidRangeCommon.RangeData(0, capa, m_dwDevRange[eDataID].CapacityOfPoints, m_dwDevRange[eDataID].RadixType);

				// タイマのリング・カウンタのリングもセットする
				LatchValidRangeCommon.DataID eSubDataID = LatchValidRangeCommon.DataID.InValidDataID;
				// T, ST, C and LC read the same node as their secondary entry, so that entry gets
				// the same capacity while keeping its own bit width of 2.
				switch(eDataID)
				{
					case LatchValidRangeCommon.DataID.T:
						eSubDataID = LatchValidRangeCommon.DataID.TSTC;
						break;

					case LatchValidRangeCommon.DataID.ST:
						eSubDataID = LatchValidRangeCommon.DataID.STSSTC;
						break;

					case LatchValidRangeCommon.DataID.C:
						eSubDataID = LatchValidRangeCommon.DataID.CSCC;
						break;

					case LatchValidRangeCommon.DataID.LC:
						eSubDataID = LatchValidRangeCommon.DataID.LCSLCC;
						break;
				}

				// The ContainsKey check covers the FXV table, which has no secondary entries.
				if (LatchValidRangeCommon.DataID.InValidDataID != eSubDataID
					&& m_dwDevRange.ContainsKey(eSubDataID))
				{
					m_dwDevRange[eSubDataID] = new LatchValidRangeCommon.RangeData(0, capa, m_dwDevRange[eSubDataID].CapacityOfPoints, m_dwDevRange[eSubDataID].RadixType);
				}
			}
		}
		#endregion

	}
}
