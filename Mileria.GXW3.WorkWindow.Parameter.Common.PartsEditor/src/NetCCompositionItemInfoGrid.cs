/*
 * Holds a per-station grid of network composition settings as strings, one column list per station
 * row. It loads them from the entity accessor through one initializer per unit kind, serves cell
 * reads and edits to the grid, and writes them back as ST_PARAM_NETCCOMPOSITION records. Each
 * accepted edit is normalized, recorded as a before/after EdittingData, and used to recompute the
 * linked point/top/last cells through NetCCompositionData. The edit is then copied to the paired
 * next station and announced to listeners on MNET/H units. InitializeItem must run first, because
 * it loads m_szDefaultValue and sizes m_stEditValue. The LX/LY I/O master station is held twice,
 * as a 1-based number string and as combo text in one row, and the edit, restore and resize paths
 * keep both in step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed.Globalization;
using static Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NetCCompositionIndex;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 局間情報グリッド設定用クラス
	/// </summary>
	public class NetCCompositionItemInfoGrid : NetCCompositionItemInfo
	{
		#region 変数
		/// <summary>
		/// One default string per column, sized ItemMaxCount. The constructor fills it with empty
		/// strings and GetDefaultValue overwrites it with the item-definition defaults. Restore,
		/// default checks, row growth and single-row resets all copy or compare against its current
		/// contents.
		/// </summary>
		private string[]												m_szDefaultValue;			// 各局のデフォルト設定
		/// <summary>
		/// One entry per station row, each a list of ItemMaxCount column strings addressed as
		/// [station][column] throughout. Every per-row list must keep exactly ItemMaxCount entries,
		/// because columns are reached by fixed index constants with no bounds checks.
		/// </summary>
		private List<ST_NETCCOMPOSITION_EDIT_VALUE>						m_stEditValue;				// 局情報設定値
		/// <summary>
		/// 1-based station number, as text, of the row chosen as LX/LY-1 I/O master, or empty for
		/// none. GetIOMaster1Value and RegistValueRange parse it, so an empty value is read and
		/// written back as 0.
		/// </summary>
		private string													m_szLXLY1IOMaster;			// I/O Master設定局(LX/LY-1)
		/// <summary>
		/// Same as the LX/LY-1 field but for LX/LY-2. It is cleared by resize, restore and
		/// reassignment, and written to m_dwLXLY2IOMasterNodeID on registration.
		/// </summary>
		private string													m_szLXLY2IOMaster;			// I/O Master設定局(LX/LY-2)
		/// <summary>
		/// Backs AssignMethod. It is passed to NetCCompositionData on user edits and restores, and
		/// it chooses which column is reported in empty-field and range errors.
		/// </summary>
		private bool													m_bAssignMethod;
		/// <summary>
		/// Filled from node 5007 during CCIEC and MNET initialization, and refreshed whenever
		/// UpdateStationNo receives a notification for that node.
		/// </summary>
		private uint													m_dwStationNo;				// 局番
		/// <summary>
		/// Backs TotalStaCount. It marks where ApplyEditValue starts resetting rows, limits the
		/// station-inherent default check, and decides which rows are converted with real values
		/// during registration.
		/// </summary>
		private uint													m_dwTotalStaCount;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="EventTransferInstance">親ビューに通知するためのクラス</param>
		public NetCCompositionItemInfoGrid(EventTransfer EventTransferInstance) : base(EventTransferInstance)
		{
			// Default値設定
			m_szDefaultValue = new string[ItemMaxCount];
			// Every column starts with an empty default here. The real defaults only arrive when
			// InitializeItem calls GetDefaultValue.
			for (int iCol = 0; iCol < ItemMaxCount; iCol++)
			{
				m_szDefaultValue[iCol] = "";
			}

			// 局情報初期化
			SetEditValueDefaultData(2);

			// I/O Master局初期化
			m_szLXLY1IOMaster = "";
			m_szLXLY2IOMaster = "";

			// AssignMethod starts as true, so user edits pass true to NetCCompositionData until
			// the view changes it.
			m_bAssignMethod = true;
			// The initializers later overwrite this value from node 5007 when the read succeeds.
			m_dwStationNo = 1;			// 初期値なしのためとりあえず、1を設定しておく
			// While the total stays 0, ApplyEditValue's reset loop starts at row 0 for
			// non-composition units, so every row would be reset to defaults.
			m_dwTotalStaCount = 0;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// デフォルト設定局番(文字列)
		/// </summary>
		public string DefaultStationNo
		{
			// Each Default* getter reads szDefaultValue from the item definitions in
			// m_stWndStructItemInfo at its column index. GetDefaultValue copies these into
			// m_szDefaultValue, and later restores use that copy rather than reading the
			// definitions again.
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexStationNo].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定局種類(文字列)
		/// </summary>
		public string DefaultStationKind
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexStationKind].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LB１先頭ポイント数(文字列)
		/// </summary>
		public string DefaultLB1Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB1Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LB1先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultLB1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB1Top].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LB1最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultLB1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB1Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LW1先頭ポイント数(文字列)
		/// </summary>
		public string DefaultLW1Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW1Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LW1先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultLW1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW1Top].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LW1最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultLW1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW1Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LB２先頭ポイント数(文字列)
		/// </summary>
		public string DefaultLB2Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB2Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LB2先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultLB2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB2Top].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LB2最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultLB2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB2Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LW2先頭ポイント数(文字列)
		/// </summary>
		public string DefaultLW2Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW2Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LW2先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultLW2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW2Top].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定リンク側用LW2最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultLW2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW2Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LY1先頭ポイント数(文字列)
		/// </summary>
		public string DefaultMtoL_LY1Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY1Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LY1先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultMtoL_LY1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY1Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LY1最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultMtoL_LY1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY1Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LX1先頭ポイント数(文字列)
		/// </summary>
		public string DefaultMtoL_LX1Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX1Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LX1先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultMtoL_LX1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX1Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LX1最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultMtoL_LX1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX1Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LX1先頭ポイント数(文字列)
		/// </summary>
		public string DefaultLtoM_LX1Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX1Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LX1先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultLtoM_LX1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX1Top].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LX1最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultLtoM_LX1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX1Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LY1先頭ポイント数(文字列)
		/// </summary>
		public string DefaultLtoM_LY1Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY1Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LY1先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultLtoM_LY1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY1Top].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LY1最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultLtoM_LY1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY1Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LY2先頭ポイント数(文字列)
		/// </summary>
		public string DefaultMtoL_LY2Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY2Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LY2先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultMtoL_LY2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY2Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LY2最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultMtoL_LY2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY2Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LX2先頭ポイント数(文字列)
		/// </summary>
		public string DefaultMtoL_LX2Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX2Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LX2先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultMtoL_LX2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX2Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Master→Local用LX2最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultMtoL_LX2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX2Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LX2先頭ポイント数(文字列)
		/// </summary>
		public string DefaultLtoM_LX2Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX2Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LX2先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultLtoM_LX2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX2Top].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LX2最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultLtoM_LX2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX2Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LY2先頭ポイント数(文字列)
		/// </summary>
		public string DefaultLtoM_LY2Point
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY2Point].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LY2先頭リンクデバイス(文字列)
		/// </summary>
		public string DefaultLtoM_LY2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY2Top].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定Local→Master用LY2最終リンクデバイス(文字列)
		/// </summary>
		public string DefaultLtoM_LY2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY2Last].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定LX/LY-1割り付け方法(文字列)
		/// </summary>
		public string DefaultLXLY1IOMaster
		{
			// The two IOMaster defaults are what RestoreDefaultValue writes back into a row's
			// master cell when that row stops being the I/O master.
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLXLY1IOMaster].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定LX/LY-2割り付け方法(文字列)
		/// </summary>
		public string DefaultLXLY2IOMaster
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLXLY2IOMaster].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定予約局(文字列)
		/// </summary>
		public string DefaultRsvStSet
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexRsvStSet].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定ペアリング設定(文字列)
		/// </summary>
		public string DefaultPairingSet
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].szDefaultValue; }
		}

		/// <summary>
		/// デフォルト設定シェアグループ(文字列)
		/// </summary>
		public string DefaultShareGroup
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexShareGroup].szDefaultValue; }
		}

		/// <summary>
		/// 局情報設定値データ数
		/// </summary>
		public int NetCCompositionSetCount
		{
			// The row count equals the number of stations currently held.
			// UpdateNetCCompositionSetCount and the initializers change it, and
			// GetNetCCompositionCount returns it.
			get { return m_stEditValue.Count; }
		}

		/// <summary>
		/// フォーマット(文字列)[リンク側用LB1先頭リンクデバイス]
		/// </summary>
		public string StrFormatLB1Top
		{
			// The StrFormat* getters return the .NET numeric format string stored for a column.
			// ChangeDspType* and SetValue pass it to uint.ToString when turning stored addresses
			// into grid text.
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB1Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[リンク側用LB1最終リンクデバイス]
		/// </summary>
		public string StrFormatLB1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB1Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[リンク側用LB2先頭リンクデバイス]
		/// </summary>
		public string StrFormatLB2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB2Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[リンク側用LB2最終リンクデバイス]
		/// </summary>
		public string StrFormatLB2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLB2Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[リンク側用LW1先頭リンクデバイス]
		/// </summary>
		public string StrFormatLW1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW1Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[リンク側用LW1最終リンクデバイス]
		/// </summary>
		public string StrFormatLW1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW1Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[リンク側用LW2先頭リンクデバイス]
		/// </summary>
		public string StrFormatLW2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW2Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[リンク側用LW2最終リンクデバイス]
		/// </summary>
		public string StrFormatLW2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLW2Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[Master→Local用LY1先頭リンクデバイス]
		/// </summary>
		public string StrFormatMtoLLY1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY1Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[Master→Local用LY1最終リンクデバイス]
		/// </summary>
		public string StrFormatMtoLLY1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY1Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)(Master→Local用LX1先頭リンクデバイス)
		/// </summary>
		public string StrFormatMtoLLX1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX1Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)(Master→Local用LX1最終リンクデバイス)
		/// </summary>
		public string StrFormatMtoLLX1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX1Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)(Local→Master用LY1先頭リンクデバイス)
		/// </summary>
		public string StrFormatLtoMLY1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY1Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)(Local→Master用LY1最終リンクデバイス)
		/// </summary>
		public string StrFormatLtoMLY1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY1Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)(Local→Master用LX1先頭リンクデバイス)
		/// </summary>
		public string StrFormatLtoMLX1Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX1Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)(Local→Master用LX1最終リンクデバイス)
		/// </summary>
		public string StrFormatLtoMLX1Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX1Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)(Master→Local用LY2先頭リンクデバイス)
		/// </summary>
		public string StrFormatMtoLLY2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY2Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)(Master→Local用LY2最終リンクデバイス)
		/// </summary>
		public string StrFormatMtoLLY2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LY2Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[Master→Local用LX2先頭リンクデバイス]
		/// </summary>
		public string StrFormatMtoLLX2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX2Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[Master→Local用LX2最終リンクデバイス]
		/// </summary>
		public string StrFormatMtoLLX2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexMtoL_LX2Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[Local→Master用LY2先頭リンクデバイス]
		/// </summary>
		public string StrFormatLtoMLY2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY2Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[Local→Master用LY2最終リンクデバイス]
		/// </summary>
		public string StrFormatLtoMLY2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LY2Last].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[Local→Master用LX2先頭リンクデバイス]
		/// </summary>
		public string StrFormatLtoMLX2Top
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX2Top].szStrFormat; }
		}

		/// <summary>
		/// フォーマット(文字列)[Local→Master用LX2最終リンクデバイス]
		/// </summary>
		public string StrFormatLtoMLX2Last
		{
			get { return m_stWndStructItemInfo.stSetItemData[NCCIndexLtoM_LX2Last].szStrFormat; }
		}

		/// <summary>
		/// IOマスター局設定値(LXLY1)
		/// </summary>
		public string LXLY1IOMaster
		{
			// The setter does no validation. Callers store either an empty string or a 1-based
			// station number as text, and an empty value parses back as 0.
			get { return m_szLXLY1IOMaster; }
			set { m_szLXLY1IOMaster = value; }
		}

		/// <summary>
		/// IOマスター局設定値(LXLY2)
		/// </summary>
		public string LXLY2IOMaster
		{
			// LX/LY-2 counterpart. UpdateIOMasterSetSt, RestoreDefaultValue and
			// UpdateNetCCompositionSetCount all write it as well.
			get { return m_szLXLY2IOMaster; }
			set { m_szLXLY2IOMaster = value; }
		}

		/// <summary>
		/// 局間データ自動算出切替フラグ（true : 先頭リンクデバイスと最終デバイスから先頭ポイント数算出、false : 先頭ポイント数と先頭リンクデバイスから最終デバイスを算出）
		/// </summary>
		public bool AssignMethod
		{
			// The value is read fresh by each NetCCompositionData built during an edit, so
			// changing it affects only later edits and never recalculates existing cells.
			get { return m_bAssignMethod; }
			set { m_bAssignMethod = value; }
		}

		/// <summary>
		/// システム構成が適用される局数
		/// </summary>
		public uint TotalStaCount
		{
			// Must be set to the applied station count before ApplyEditValue and the
			// station-inherent checks run, since both use it as a row bound.
			get { return m_dwTotalStaCount; }
			set { m_dwTotalStaCount = value; }
		}
		#endregion

		#region パブリックメソッド
		/// <summary>
		/// 編集対象データに設定したデータを記憶情報に適用
		/// </summary>
		/// <returns>適用結果</returns>
		public override bool ApplyEditValue()
		{
			// For units that are not network composition, rows at and past TotalStaCount are reset
			// to defaults with only their 1-based number kept before the base class applies. For
			// example, with TotalStaCount 3 and 5 rows, indexes 3 and 4 are reset and numbered "4"
			// and "5".
			if (!NetCCompositionCompareKind.IsNetCComposition(ModuleFuncKindValue, CategoryID))
			{
				for (int iLoop = (int)TotalStaCount; iLoop < m_stEditValue.Count; iLoop++)
				{
					m_stEditValue[iLoop].szEditValue.Clear();
					// Clearing and then adding the whole default array keeps the row at exactly
					// ItemMaxCount columns.
					m_stEditValue[iLoop].szEditValue.AddRange(m_szDefaultValue);
					// The station number is rewritten after the copy because the default array
					// holds the item default for that column, not the row's own number.
					m_stEditValue[iLoop].szEditValue[NCCIndexStationNo] = (iLoop + 1).ToString();
				}
			}

			// 基底クラスに処理を委譲
			return base.ApplyEditValue();
		}

		/// <summary>
		/// 模擬データを初期化
		/// </summary>
		/// <returns>初期化処理結果</returns>
		public override bool InitializeItem()
		{
			// Default値初期化
			GetDefaultValue();

			// GetDefaultValue runs first because the initializers and later restores depend on the
			// loaded defaults. The dispatch tests CCIEC first, then splits the MNET/H family into
			// MNET/10, MNET/H(Remote) and plain MNET/H, and sends any other unit to the
			// station-inherent screen.
			bool bRet = false;

			// 自ユニットタイプ別の項目を設定
			if (NetCCompositionCompareKind.IsNetCComposition_CCIEC(ModuleFuncKindValue, CategoryID))
			{
				// CCIEC
				bRet = InitializeItem_CCIEC();
			}
			else if (NetCCompositionCompareKind.IsNetCComposition_MNETH(ModuleFuncKindValue, CategoryID))
			{
				// MNETH/MNET/H
				if (NetCCompositionCompareKind.CompareFuncKind(ModuleFuncKindValue, UnitFuncKindValue.MNET_10))
				{
					// MNET/10
					bRet = InitializeItem_MNET10();
				}
				else if (NetCCompositionCompareKind.CompareFuncKind(ModuleFuncKindValue, UnitFuncKindValue.MNET_H_Remote))
				{
					// MNET/H(Remote)
					bRet = InitializeItem_MNETHRemote();
				}
				else
				{
					// MNET/H
					bRet = InitializeItem_MNETH();
				}
			}
			else
			{
				// 局間情報固定設定画面
				bRet = InitializeItem_StaInherentSet();
			}

			// The result is false when the chosen initializer fails to read a node from the entity
			// accessor.
			return bRet;
		}

		/// <summary>
		/// I/Oマスター局設定の読込み
		/// </summary>
		private void LoadIOMasterSetting()
		{
			// Both master strings are emptied first so that a missing node, a read error or a
			// stored 0 all leave "no master".
			uint dwRet = 0;

			uint dwVal1 = 0;
			uint dwVal2 = 0;

			// LX/LY-1割り付け局設定
			LXLY1IOMaster = "";
			LXLY2IOMaster = "";

			// A node ID of uint.MaxValue marks that master node as absent for this unit, so no
			// read is attempted.
			if (uint.MaxValue != m_dwLXLY1IOMasterNodeID)
			{
				// LX/LY-1割り付け局設定
				dwRet = m_EntityAccessor.GetEditingValue_UInteger(m_dwLXLY1IOMasterNodeID, ref dwVal1);
				// A stored 0 is treated like a failed read, so it never becomes the string "0".
				if (dwRet == 0 && dwVal1 != 0)
				{
					// 設定値登録
					LXLY1IOMaster = dwVal1.ToString();
				}
			}
			// The LX/LY-2 branch follows the same rules, using its own node ID and field.
			if (uint.MaxValue != m_dwLXLY2IOMasterNodeID)
			{
				// LX/LY-2割り付け局設定
				dwRet = m_EntityAccessor.GetEditingValue_UInteger(m_dwLXLY2IOMasterNodeID, ref dwVal2);
				if (dwRet == 0 && dwVal2 != 0)
				{
					// 設定値登録
					LXLY2IOMaster = dwVal2.ToString();
				}
			}
		}

		/// <summary>
		/// 該当項目の設定情報(文字列)を取得
		/// </summary>
		/// <param name="szString">取得した設定データ</param>
		/// <param name="iRow">行</param>
		/// <param name="iCol">列</param>
		public override void GetValueString(ref string szString, int iRow, int iCol)
		{
			// No bounds check is made, so both the row and the column must be in range.
			szString = m_stEditValue[iRow].szEditValue[iCol];
		}

		/// <summary>
		/// 該当項目の設定情報(文字列)を格納
		/// </summary>
		/// <param name="szString">取込対象となる文字列</param>
		/// <param name="iStaIndex">局のINDEX(Stで使用)</param>
		/// <param name="iCol">列(Stで使用)</param>
		/// <returns>変更された編集データ量</returns>
		public override EdittingData SetValueString(string szString, int iStaIndex, int iCol)
		{
			EdittingData stEditData = new EdittingData();
			// A station index past the last row returns an empty EdittingData, which tells the
			// caller that nothing changed.
			if (this.m_stEditValue.Count <= iStaIndex)
			{
				return stEditData;
			}
			uint	dwValue = 0;
			string	szValue = szString;
			// TryParse's result code is ignored here, and bMessage is false so no dialog appears.
			// When the numeric checks pass, szValue becomes the upper-cased and unit-adjusted
			// text; otherwise it stays the raw input.
			TryParse(szString, iStaIndex, iCol, false, ref szValue, ref dwValue);
			// 数値の場合は先頭をPaddingする
			CheckStrFormatSpecified(iCol, ref szValue);
			// 接続先の設定値有無に関わらず値が変更されていれば履歴を登録する
			if (szValue != m_stEditValue[iStaIndex].szEditValue[iCol])
			{
				// This runs before the cell is overwritten, so the previous master row can still
				// be found and restored while the master strings hold the old station.
				UpdateIOMasterSetSt(szString, iStaIndex, iCol);

				// 値を登録
				stEditData.Col = iCol;
				// The reported row is the station index plus 4. Callers use Row/Col together with
				// Before/AfterString to record the change.
				stEditData.Row = iStaIndex + 4;
				stEditData.BeforeString = m_stEditValue[iStaIndex].szEditValue[iCol];
				stEditData.AfterString = szValue;
				// The cell changes only when the normalized text differs, so retyping the same
				// value in another form leaves Modified alone.
				m_stEditValue[iStaIndex].szEditValue[iCol] = szValue;
				Modified = true;

				// 各項目に紐づく他項目を算出して設定
				ST_NETCCOMPOSITION_CALC_DATA stCalcData = new ST_NETCCOMPOSITION_CALC_DATA(); stCalcData.Clear();
				// The calc metadata and the current sibling strings come from the column's item
				// definition. A nonzero iCalcType means the column belongs to an auto-calc group
				// whose sibling cells must be recomputed.
				GetNetCCompositionCalcData(iStaIndex, iCol, ref stCalcData);
				if (0 != stCalcData.iCalcType)
				{
					// 先頭リンクデバイスor先頭ポイント数or最終リンクデバイスが入力されている場合は算出処理
					NetCCompositionData stCalcNetCComposition = new NetCCompositionData(AssignMethod, stCalcData);
					// NetCCompositionData receives the new text, and AssignMethod decides which of
					// point, top and last is derived from the other two.
					stCalcNetCComposition.SetData(szValue);

					// All six results are copied back, including the To-side ones.
					// SetNetCCompositionCalcData only stores the To-side ones for the groups that
					// have destination columns.
					stCalcData.stCalcItemData.szFromPoint = stCalcNetCComposition.StrFromPoint;
					stCalcData.stCalcItemData.szFromTop = stCalcNetCComposition.StrFromTopNo;
					stCalcData.stCalcItemData.szFromLast = stCalcNetCComposition.StrFromLastNo;
					stCalcData.stCalcItemData.szToPoint = stCalcNetCComposition.StrToPoint;
					stCalcData.stCalcItemData.szToTop = stCalcNetCComposition.StrToTopNo;
					stCalcData.stCalcItemData.szToLast = stCalcNetCComposition.StrToLastNo;

					// The recomputed strings go into the same station row. Only then does
					// ChangePairingData see final values to copy to the paired row.
					SetNetCCompositionCalcData(iStaIndex, stCalcData);
				}

				// ペアリング機能可の場合はペアリングデータを更新
				ChangePairingData(iStaIndex, iCol);
				// プロパティウィンドウに通知する
				NotifyChange(szString, iStaIndex, iCol);
			}

			// The result is empty when the normalized text equals the current cell.
			return stEditData;
		}

		/// <summary>
		/// 編集した項目を登録処理
		/// </summary>
		/// <returns>項目登録結果</returns>
		public override bool RegistEditValue()
		{
			// Writes every row, then both I/O master nodes. It stops at the first failed write.
			return RegistValueRange(m_stEditValue);
		}

		/// <summary>
		/// PCパラメータ一括設定から登録の場合
		/// </summary>
		/// <param name="szEditValue"></param>
		/// <param name="iStaIndex"></param>
		/// <param name="iCol"></param>
		/// <returns>項目登録結果</returns>
		public override bool RegistEditValue(string szEditValue, int iStaIndex = -1, int iCol = -1)
		{
			// Each row gets its own new string list. The row type is a struct holding a list
			// reference, so copying only the struct would share the list, and the one-cell
			// substitution in RegistValueRange would alter the live grid.
			List<ST_NETCCOMPOSITION_EDIT_VALUE> stEditValue = new List<ST_NETCCOMPOSITION_EDIT_VALUE>();
			// チェック時に変更した時に、チェック前の値に戻さない
			foreach (ST_NETCCOMPOSITION_EDIT_VALUE stValue in m_stEditValue)
			{
				List<string> szTmpValue = new List<string>(stValue.szEditValue);
				ST_NETCCOMPOSITION_EDIT_VALUE stTmpEditValue;
				stTmpEditValue.szEditValue = new List<string>(szTmpValue);
				stEditValue.Add(stTmpEditValue);
			}

			// Only the row at iStaIndex, with szEditValue placed in iCol, is converted and sent
			// when iStaIndex is not -1.
			return RegistValueRange(stEditValue, iStaIndex, iCol, szEditValue);
		}

		/// <summary>
		/// 該当項目の設定データを初期化
		/// </summary>
		/// <param name="iStaIndex">局のINDEX(Stで使用)</param>
		/// <param name="iCol">列(Stで使用)</param>
		/// <returns>変更された編集データ量</returns>
		public override EdittingData RestoreDefaultValue(int iStaIndex, int iCol)
		{
			// When the cell already equals its default, an empty EdittingData comes back, and
			// nothing is recomputed or announced.
			EdittingData stEditData = new EdittingData();

			// 項目がDefault値になっているかチェック
			if (!IsDefaultValue(iStaIndex, iCol))
			{
				// RegistEditValue and UpdateIOMasterSetSt also rely on this path.
				// UpdateIOMasterSetSt calls it for the old master row and for the new master's
				// transfer columns.
				Modified = true;

				// 値を戻す
				stEditData.Col = iCol;
				stEditData.Row = iStaIndex + 4;
				stEditData.BeforeString = m_stEditValue[iStaIndex].szEditValue[iCol];
				stEditData.AfterString = m_szDefaultValue[iCol];
				// The restored text comes from m_szDefaultValue, so the result depends on
				// GetDefaultValue having run.
				m_stEditValue[iStaIndex].szEditValue[iCol] = m_szDefaultValue[iCol];

				// I/Oマスター局設定が変更された場合は情報局を消去
				if (NCCIndexLXLY1IOMaster == iCol)
				{
					// Restoring a master cell also drops the master string, so the row and
					// LXLY1IOMaster agree that no station is master.
					LXLY1IOMaster = "";
				}
				else if (NCCIndexLXLY2IOMaster == iCol)
				{
					LXLY2IOMaster = "";
				}

				// 各項目に紐づく他項目を算出して設定
				ST_NETCCOMPOSITION_CALC_DATA stCalcData = new ST_NETCCOMPOSITION_CALC_DATA(); stCalcData.Clear();
				// Linked cells are recomputed from the default text, the same way a typed edit
				// recomputes them.
				GetNetCCompositionCalcData(iStaIndex, iCol, ref stCalcData);
				if (0 != stCalcData.iCalcType)
				{
					// 先頭リンクデバイスor先頭ポイント数or最終リンクデバイスが入力されている場合は算出処理
					NetCCompositionData stCalcNetCComposition = new NetCCompositionData(AssignMethod, stCalcData);
					// Unlike UpdateInitialCalcData, this passes the current AssignMethod.
					stCalcNetCComposition.SetData(stEditData.AfterString);

					stCalcData.stCalcItemData.szFromPoint = stCalcNetCComposition.StrFromPoint;
					stCalcData.stCalcItemData.szFromTop = stCalcNetCComposition.StrFromTopNo;
					stCalcData.stCalcItemData.szFromLast = stCalcNetCComposition.StrFromLastNo;
					stCalcData.stCalcItemData.szToPoint = stCalcNetCComposition.StrToPoint;
					stCalcData.stCalcItemData.szToTop = stCalcNetCComposition.StrToTopNo;
					stCalcData.stCalcItemData.szToLast = stCalcNetCComposition.StrToLastNo;

					SetNetCCompositionCalcData(iStaIndex, stCalcData);
				}

				// プロパティウィンドウに通知する
				NotifyChange(m_szDefaultValue[iCol], iStaIndex, iCol);			
			}

			return stEditData;
		}

		/// <summary>
		/// 項目がデフォルト値かどうかをチェック
		/// </summary>
		/// <param name="iRow">局ロウ</param>
		/// <param name="iCol">列</param>
		/// <returns>同じであればyes=true</returns>
		public override bool IsDefaultValue(int iRow = -1, int iCol = -1)
		{
			// Station-inherent screens use their own column and row limits, while every other unit
			// is compared here.
			if (NetCCompositionCompareKind.IsStationInherentSetting(ModuleFuncKindValue, CategoryID))
			{
				// The station-inherent check only looks at rows below TotalStaCount and at the
				// LB/LW columns.
				return IsDefaultValueStaInherentSet(iRow, iCol);
			}
			else
			{
				// -1の場合は全項目デフォルト値か確認する
				if ((-1 == iCol) && (-1 == iRow))
				{
					// Passing -1 for both row and column checks the whole grid. Only columns from
					// NCCIndexLB1Point upward are compared, and the first difference returns
					// false.
					for (int iNum = 0; iNum < NetCCompositionSetCount; iNum++)
					{
						for (int iColData = NCCIndexLB1Point; iColData < ItemMaxCount; iColData++)
						{
							if (m_stEditValue[iNum].szEditValue[iColData] != m_szDefaultValue[iColData])
							{
								return false;
							}
						}
					}
					// An empty grid counts as all-default.
					return true;
				}
				// A single-cell check has no bounds check, so the row and column must be valid.
				return (m_stEditValue[iRow].szEditValue[iCol] == m_szDefaultValue[iCol]);
			}
		}

		/// <summary>
		/// 局間情報参照設定の編集値を登録
		/// </summary>
		/// <returns>登録結果</returns>
		public bool RegistRefNetCCompositionEditValue()
		{
			// Every row is sent, in row order, to the node NID.MNET_Composition_Setting rather
			// than NodeID.
			List<ST_PARAM_NETCCOMPOSITION> lstNetCompositionData = new List<ST_PARAM_NETCCOMPOSITION>();

			// 局内容クリア
			lstNetCompositionData.Clear();

			foreach (ST_NETCCOMPOSITION_EDIT_VALUE stEditValue in m_stEditValue)
			{
				ST_PARAM_NETCCOMPOSITION stNetCompositionData = new ST_PARAM_NETCCOMPOSITION();
				// Only the pairing ID is filled from the text. All other fields keep the values of
				// a newly constructed record.
				ConvertRefNetCComposition_StringToCode(stEditValue, ref stNetCompositionData);
				lstNetCompositionData.Add(stNetCompositionData);
			}

			// A zero return from the accessor means success.
			return (0 == m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref lstNetCompositionData));
		}

		/// <summary>
		/// 局間情報参照設定を編集用の情報(String)に反映
		/// </summary>
		/// <param name="stNetCComposition">局間情報</param>
		public void UpdateRefNetCComposition(List<ST_PARAM_NETCCOMPOSITION> stNetCComposition)
		{
			// ペアリング設定にあるものはつぶす
			ClearRefNetCComposition();

			// Rows not covered by the incoming list keep the defaults set by the clear above, so
			// shortening the list also blanks trailing rows.
			if (null != stNetCComposition)
			{
				string szPoint = string.Empty;
				string szAddress= string.Empty;
				// m_stEditValue is indexed with the same counter as the incoming list, so the grid
				// must have at least as many rows as the list has entries.
				for (int iStaCount = 0; iStaCount < stNetCComposition.Count; iStaCount++)
				{
					// Master→Local用LY1
					ChangeDspTypeStringLB(
						stNetCComposition[iStaCount].dwLB1Point, 
						stNetCComposition[iStaCount].dwLB1Address, 
						StrFormatMtoLLY1Top,
						ref szPoint, ref szAddress);
					// The incoming LB point and address fill the Master-to-Local LY1 point and top
					// columns.
					m_stEditValue[iStaCount].szEditValue[NCCIndexMtoL_LY1Point] = szPoint;
					m_stEditValue[iStaCount].szEditValue[NCCIndexMtoL_LY1Top]	= szAddress;
					// Recomputes the other cells in the group of the top column from the new
					// address.
					UpdateInitialCalcData(iStaCount, NCCIndexMtoL_LY1Top, szAddress);
					// Master→Local用LX1
					ChangeDspTypeStringLW(
						stNetCComposition[iStaCount].dwLW1Point,
						stNetCComposition[iStaCount].dwLW1Address, 
						StrFormatMtoLLX1Top,
						ref szPoint, ref szAddress);
					// The incoming LW point and address fill the Master-to-Local LX1 columns in
					// the same way.
					m_stEditValue[iStaCount].szEditValue[NCCIndexMtoL_LX1Point] = szPoint;
					m_stEditValue[iStaCount].szEditValue[NCCIndexMtoL_LX1Top]	= szAddress;
					UpdateInitialCalcData(iStaCount, NCCIndexMtoL_LX1Top, szAddress);
					// ペアリング設定
					string szWork = string.Empty;
					// The pairing ID is matched against the combo list of item 41. An ID with no
					// entry leaves the cell as an empty string.
					int iArrayNo = m_stWndStructItemInfo.stSetItemData[41].stItemComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
						{ return (stNetCComposition[iStaCount].dwPairing == stComboInfo.dwItemID); }
					);
					if (-1 != iArrayNo)
					{
						szWork = m_stWndStructItemInfo.stSetItemData[41].stItemComboInfo[iArrayNo].szItemName;
					}
					m_stEditValue[iStaCount].szEditValue[NCCIndexPairingSet] = szWork;
				}
			}
		}

		/// <summary>
		/// 局間情報参照設定の情報をクリア
		/// </summary>
		/// <param name="allStaCount">クリアを開始する局のインデックス</param>
		public void ClearRefNetCComposition(int allStaCount = 0)
		{
			// Starting at allStaCount keeps earlier rows intact. Columns NCCIndexMtoL_LY1Point
			// through NCCIndexMtoL_LX1Last inclusive, plus pairing, go back to defaults.
			for (int iNum = allStaCount; iNum < m_stEditValue.Count; iNum++)
			{
				for (int iCol = NCCIndexMtoL_LY1Point; iCol <= NCCIndexMtoL_LX1Last; iCol++)
				{
					m_stEditValue[iNum].szEditValue[iCol] = m_szDefaultValue[iCol];
				}
				m_stEditValue[iNum].szEditValue[NCCIndexPairingSet] = m_szDefaultValue[NCCIndexPairingSet];
			}
		}

		/// <summary>
		/// 項目がデフォルト値かどうかをチェックする(局情報固定設定画面用)
		/// </summary>
		/// <param name="iRow">局ロウ</param>
		/// <param name="iCol">列</param>
		/// <returns>同じであればyes=true</returns>
		public bool IsDefaultValueStaInherentSet(int iRow, int iCol)
		{
			// -1の場合は全項目デフォルト値か確認する
			if ((-1 == iCol) && (-1 == iRow))
			{
				// The whole-grid check covers only rows below TotalStaCount and columns
				// NCCIndexLB1Point through NCCIndexLW2Last inclusive.
				for (int iNum = 0; iNum < (int)TotalStaCount; iNum++)
				{
					for (int iColData = NCCIndexLB1Point; iColData <= NCCIndexLW2Last; iColData++)
					{
						if (m_stEditValue[iNum].szEditValue[iColData] != m_szDefaultValue[iColData])
						{
							return false;
						}
					}
				}
				return true;
			}

			// Columns outside the LB/LW range always report default, so restore and highlight
			// logic leave them alone on this screen.
			if ((NCCIndexLB1Point > iCol) || (NCCIndexLW2Last < iCol))
			{
				// 対象外の列はデフォルト値扱い
				return true;
			}
			if (iRow > (int)TotalStaCount)
			{
				// 対象外の局はデフォルト値扱い
				return true;
			}
			// Rows and columns inside the range are compared directly with the loaded default.
			return (m_stEditValue[iRow].szEditValue[iCol] == m_szDefaultValue[iCol]);
		}

		/// <summary>
		/// データをパースする
		/// </summary>
		/// <param name="szString">入力した文字列</param>
		/// <param name="iStaIndex">対象局ロウ</param>
		/// <param name="iCol">対象局カラム</param>
		/// <param name="bMessage">メッセージ表示</param>
		/// <param name="szReviceString">変換された文字列</param>
		/// <param name="dwValue">変換された数値</param>
		/// <returns>変換した結果。問題なければYES==0</returns>
		public override uint TryParse(string szString, int iStaIndex, int iCol, bool bMessage, ref string szReviceString, ref uint dwValue)
		{
			// Result codes: 0 means accepted, and every nonzero value means rejected.
			// szReviceString is only written when a numeric value passes every check.
			uint dwRet = 0;
			string szTmpString = "";

			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				// A column past ItemMaxCount is accepted without change.
				return dwRet;
			}

			// Empty text is accepted as is, so clearing a cell never fails here.
			if (!string.IsNullOrEmpty(szString))
			{
				// The column's grid content type chooses the rule. Types 1, 3/5 and 4 are checked,
				// and any other type passes unchecked.
				switch (m_stWndStructItemInfo.stSetItemData[iCol].iGridContType)
				{
					// For combo cells only the pairing column is examined, and only when the
					// chosen text maps to a nonzero pairing ID.
					case 1:
						if ((NCCIndexPairingSet == iCol) &&
							(0 != GetPairingSettingVal(szString)))
						{
							DialogResult result = DialogResult.Yes;
							// With bMessage false the result stays Yes, so a silent parse always
							// accepts the pairing.
							if (bMessage)
							{
								string szMsgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_ERROR_TITLE);
								string szMsgBody = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ERR_PAIRING_MONITER),
																	(iStaIndex + 2));
								result = MessageBox.Show(szMsgBody,
															szMsgTitle,
															MessageBoxButtons.YesNo,
															MessageBoxIcon.Warning);
							}
							// Answering anything other than Yes rejects the entry with code 6.
							if (DialogResult.Yes != result)
							{
								// 設定破棄
								dwRet = 6;
							}
						}
						break;

					// Decimal columns reject unparsable text, a 0 in the share group column, and
					// uint.MaxValue. Anything left goes on to the calc-group check.
					case 3:
					case 5:
						if (!uint.TryParse(szString, out dwValue))
						{
							dwRet = 2;
						}
						else if ((NCCIndexShareGroup == iCol) &&
								 (0 == dwValue))
						{
							// 0はNGで設定時空欄となる
							dwRet = 2;
						}
						else if (uint.MaxValue == dwValue)
						{
							// 最大値は設定不可
							dwRet = 2;
						}
						else
						{
							// CheckCalcData may rewrite the text, for example to the start value
							// it proposes after a unit error, and the rewritten text is what gets
							// upper-cased.
							dwRet = CheckCalcData(szString, iStaIndex, iCol, bMessage, ref szTmpString);
							if (0 == dwRet)
							{
								// 大文字に変換
								szReviceString = szTmpString.ToUpper(GXW3CultureInfo.CurrentCulture);
							}
						}
						break;

					// Hex columns apply the same rules without the share-group special case.
					case 4:
						// The hex parse takes no prefix, so text such as "0x10" fails and returns
						// 2.
						if (!uint.TryParse(szString, System.Globalization.NumberStyles.HexNumber,
													 System.Globalization.CultureInfo.CurrentCulture, out dwValue))
						{
							dwRet = 2;
						}
						else if (uint.MaxValue == dwValue)
						{
							dwRet = 2;
						}
						else
						{
							dwRet = CheckCalcData(szString, iStaIndex, iCol, bMessage, ref szTmpString);
							if (0 == dwRet)
							{
								// 大文字に変換
								szReviceString = szTmpString.ToUpper(GXW3CultureInfo.CurrentCulture);
							}
						}
						break;

					default:
						break;
				}
			}

			return dwRet;
		}

		/// <summary>
		/// コピー内容取得
		/// </summary>
		/// <param name="iStaIndex">局のINDEX(Stで使用)</param>
		/// <param name="iCol">列(Stで使用)</param>
		/// <returns>クリップされた文字列</returns>
		public override string GetClipString(int iStaIndex = 0, int iCol = -1)
		{
			// 局列なし
			if (-1 == iCol)
			{
				// Column -1 means the station-number area, which copies as an empty string.
				return "";
			}

			// Returns the raw cell text with no formatting or bounds check.
			return m_stEditValue[iStaIndex].szEditValue[iCol];
		}

		/// <summary>
		/// 値取得
		/// </summary>
		/// <param name="iStaIndex">局のINDEX(Stで使用)</param>
		/// <param name="iCol">列(Stで使用)</param>
		/// <returns>該当データ</returns>
		public override uint GetValue(int iStaIndex = 0, int iCol = -1)
		{
			uint dwRet = 0;

			// Empty or non-numeric text gives 0 because the TryParse result is ignored.
			uint.TryParse(m_stEditValue[iStaIndex].szEditValue[iCol], out dwRet);

			return dwRet;
		}

		/// <summary>
		/// 項目の値をセットする
		/// </summary>
		/// <param name="dwSetValue">セットする値</param>
		/// <param name="iStaIndex">局のINDEX(Stで使用)</param>
		/// <param name="iCol">列(Stで使用)</param>
		/// <returns>変更された編集データ量</returns>
		public override EdittingData SetValue(uint dwSetValue, int iStaIndex = 0, int iCol = -1)
		{
			// The change record is filled before the range guard. Unlike SetValueString, this path
			// always marks a change, even when the stored text comes out the same.
			EdittingData stEditData = new EdittingData();
			stEditData.Col = iCol;
			// The same row offset of 4 is used as in SetValueString and RestoreDefaultValue.
			stEditData.Row = iStaIndex + 4;
			stEditData.BeforeString = m_stEditValue[iStaIndex].szEditValue[iCol];

			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				return stEditData;
			}

			// A 0 in the share group column is stored as empty text, so a later reload and default
			// check both see it as unset.
			if ((NCCIndexShareGroup == iCol) &&
				(0 == dwSetValue))
			{
				// 0は未設定扱いとして次回起動時に未設定となるためNULL文字列を設定する
				m_stEditValue[iStaIndex].szEditValue[iCol] = "";
			}
			else
			{
				// フォーマットに合わせて変換
				string szFormat = m_stWndStructItemInfo.stSetItemData[iCol].szStrFormat;
				// The number is formatted with the column's format string. An empty format string
				// gives plain decimal.
				m_stEditValue[iStaIndex].szEditValue[iCol] = dwSetValue.ToString(szFormat);
			}
			// The recorded after-value is the stored, formatted text, not the raw number.
			stEditData.AfterString = m_stEditValue[iStaIndex].szEditValue[iCol];

			// 他の項目に紐づくものの初期値も変更しておく
			UpdateInitialCalcData(iStaIndex, iCol, m_stEditValue[iStaIndex].szEditValue[iCol]);
			// ペアリング機能可の場合はペアリングデータを更新
			ChangePairingData(iStaIndex, iCol);

			// Recalculation here is done by UpdateInitialCalcData, which ignores AssignMethod,
			// before pairing propagation and notification.
			Modified = true;

			// プロパティウィンドウに通知する
			NotifyChange(m_stEditValue[iStaIndex].szEditValue[iCol], iStaIndex, iCol);

			return stEditData;
		}

		/// <summary>
		/// 局間情報データ数取得
		/// </summary>
		/// <returns>局間コンポジット情報データ数</returns>
		public override int GetNetCCompositionCount()
		{
			return (NetCCompositionSetCount);
		}

		/// <summary>
		/// コンボボックス設定情報の取得
		/// </summary>
		/// <param name="iCol">パラメータ退避先からの項目位置(Stで使用)</param>
		/// <param name="stComboInfo">生成するコンボボックスの情報</param>
		/// <returns>コンポジット情報の該当項目がviewの設定情報と一致しているか</returns>
		public override bool GetComboBoxInfo(int iCol, ref List<ST_PARAM_WNDINFO_COMBO> stComboInfo)
		{
			bool bMatch = false;

			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				// An out-of-range column returns true with the list untouched, while a column with
				// no combo entries returns false.
				return true;
			}

			// コンボボックス情報が設定されているもののみ設定を取得
			if (0 != m_stWndStructItemInfo.stSetItemData[iCol].stItemComboInfo.Count)
			{
				// The caller receives the live list from the item definitions, not a copy, so
				// changing it changes what every later lookup sees.
				stComboInfo = m_stWndStructItemInfo.stSetItemData[iCol].stItemComboInfo;
				bMatch = true;
			}

			return bMatch;
		}

		/// <summary>
		/// 項目のタイプ情報の取得
		/// </summary>
		/// <param name="iCol">パラメータ退避先からの項目位置(Stで使用)</param>
		/// <param name="iColType">データタイプ(コンボボックス化判定)</param>
		/// <param name="iMaskType">マスクタイプ(入力判定用Enum)</param>
		public override void GetNetCCompositionColTypeInfo(int iCol, ref int iColType, ref int iMaskType)
		{
			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				// Out-of-range columns leave both outputs unchanged, unlike the mask and display
				// getters, which set 0.
				return;
			}

			// ビューが入力する値のタイプ
			iColType = m_stWndStructItemInfo.stSetItemData[iCol].iGridContType;
			iMaskType = m_stWndStructItemInfo.stSetItemData[iCol].iMaskPattern;
		}

		/// <summary>
		/// 項目のマスクタイプ取得
		/// </summary>
		/// <param name="iCol">パラメータ退避先からの項目位置(Stで使用)</param>
		/// <param name="iPattern">マスクタイプ(入力判定用Enum)</param>
		public override void GetNetCCompositionColMaskPattern(int iCol, ref int iPattern)
		{
			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				// Out-of-range columns report mask pattern 0.
				iPattern = 0;
				return;
			}

			// ビューが入力する値のタイプ
			iPattern = m_stWndStructItemInfo.stSetItemData[iCol].iMaskPattern;
		}

		/// <summary>
		/// 項目のタイプ情報の取得
		/// </summary>
		/// <param name="iCol">パラメータ退避先からの項目位置(Stで使用)</param>
		/// <param name="iPattern">表示フォーマットタイプ(入力判定用Enum)</param>
		public override void GetNetCCompositionColDspPattern(int iCol, ref int iPattern)
		{
			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				iPattern = 0;
				return;
			}

			// ビューが入力する値のタイプ
			iPattern = m_stWndStructItemInfo.stSetItemData[iCol].iDspPattern;
		}

		/// <summary>
		/// ３つ目の入力欄が計算ボタンに置換されるセルのタイプの取得
		/// </summary>
		/// <param name="iStaIndex">局のINDEX(Stで使用)</param>
		/// <param name="iCol">列(Stで使用)</param>
		/// <param name="stCalcData">計算ボタンで起動するダイアログのタイプ</param>
		public override void GetNetCCompositionCalcData(int iStaIndex, int iCol, 
														ref ST_NETCCOMPOSITION_CALC_DATA stCalcData)
		{
			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				// Out-of-range columns leave stCalcData untouched, so its iCalcType stays 0 after
				// Clear and callers skip recalculation.
				return;
			}

			// ビューが入力する値のタイプ
			stCalcData.iCalcType	= m_stWndStructItemInfo.stSetItemData[iCol].iCalcType;
			stCalcData.iCalcGroup	= m_stWndStructItemInfo.stSetItemData[iCol].iCalcGroup;
			stCalcData.iChangeItemID= m_stWndStructItemInfo.stSetItemData[iCol].iChangeItemID;
			// iSubInfo1 of the column becomes the input unit that CheckUInt32MaxValue uses as its
			// margin.
			stCalcData.iCalcInputUnit = m_stWndStructItemInfo.stSetItemData[iCol].iSubInfo1;
			// When the type or group is 0 the method returns with metadata only and no strings,
			// which callers read as "not a calc column".
			if ((0 == stCalcData.iCalcType) || (0 == stCalcData.iCalcGroup))
			{
				// 計算対象でない場合抜ける
				return;
			}
			
			int NCCIndexFromPointIdx = -1;
			int NCCIndexFromTopIdx = -1;
			int NCCIndexFromLastIdx = -1;
			int NCCIndexToPointIdx = -1;
			int NCCIndexToTopIdx = -1;
			int NCCIndexToLastIdx = -1;

			// The group decides which column indexes hold the source and destination point, top
			// and last values for this station.
			GetAutoCalcDataIndex(stCalcData.iCalcGroup, ref NCCIndexFromPointIdx, ref NCCIndexFromTopIdx, ref NCCIndexFromLastIdx,
															ref NCCIndexToPointIdx, ref NCCIndexToTopIdx, ref NCCIndexToLastIdx);
			// 送信元の現在値を取得
			stCalcData.stCalcItemData.szFromPoint	= m_stEditValue[iStaIndex].szEditValue[NCCIndexFromPointIdx];
			stCalcData.stCalcItemData.szFromTop		= m_stEditValue[iStaIndex].szEditValue[NCCIndexFromTopIdx];
			stCalcData.stCalcItemData.szFromLast	= m_stEditValue[iStaIndex].szEditValue[NCCIndexFromLastIdx];
			// The source address format comes from the top column and is handed to
			// NetCCompositionData with the values.
			stCalcData.stCalcItemData.szFromAdrFormat = m_stWndStructItemInfo.stSetItemData[NCCIndexFromTopIdx].szStrFormat;

			// 送信先を持つグループのみ送信先の値を取得
			if (stCalcData.iCalcGroup == 0x2002 || stCalcData.iCalcGroup == 0x2001 ||
				stCalcData.iCalcGroup == 0x2004 || stCalcData.iCalcGroup == 0x2003)
			{
				// Groups 0x2001 to 0x2004 are the only ones for which GetAutoCalcDataIndex
				// supplies destination indexes, so only they read destination values.
				stCalcData.stCalcItemData.szToPoint		= m_stEditValue[iStaIndex].szEditValue[NCCIndexToPointIdx];
				stCalcData.stCalcItemData.szToTop		= m_stEditValue[iStaIndex].szEditValue[NCCIndexToTopIdx];
				stCalcData.stCalcItemData.szToLast		= m_stEditValue[iStaIndex].szEditValue[NCCIndexToLastIdx];
				stCalcData.stCalcItemData.szToAdrFormat	= m_stWndStructItemInfo.stSetItemData[NCCIndexToTopIdx].szStrFormat;
			}
			else
			{
				// Other groups get empty destination strings, so no stale values carry over from
				// an earlier call.
				stCalcData.stCalcItemData.szToPoint		= "";
				stCalcData.stCalcItemData.szToTop		= "";
				stCalcData.stCalcItemData.szToLast		= "";
				stCalcData.stCalcItemData.szToAdrFormat	= "";
			}
		}

		/// <summary>
		/// システム局数変更
		/// </summary>
		/// <param name="szStCount">局数</param>
		public override void UpdateNetCCompositionSetCount(string szStCount)
		{
			int iStaCount			= 0;
			int iChangeStaCount		= 0;
			// The current row count is compared with the requested count to decide between adding
			// and removing rows.
			iStaCount				= NetCCompositionSetCount;

			uint dwStaCount = 0;
			// 文字列から数値に変換
			if (!uint.TryParse(szStCount, out dwStaCount))
			{
				// Unparsable text leaves the grid and Modified unchanged.
				return;
			}

			// 追加局判定
			if (iStaCount < dwStaCount)
			{
				// 追加局数算出
				iChangeStaCount = (int)dwStaCount - iStaCount;
				// New rows are appended with default values and numbered after the existing ones.
				AddStaNetCCompositonData(iChangeStaCount);
			}
			// 削除局判定
			else if (iStaCount > dwStaCount)
			{
				// 削除局数算出
				iChangeStaCount = iStaCount - (int)dwStaCount;
				// データ削除
				m_stEditValue.RemoveRange((int)dwStaCount, iChangeStaCount);
				// A master pointing past the new count is cleared. For example, shrinking from 5
				// to 3 clears a master of "4" but keeps "3".
				if ("" != LXLY1IOMaster)
				{
					uint dwMaster1Num = 0;
					uint.TryParse(LXLY1IOMaster, out dwMaster1Num);
					// The parse result is ignored, so text that is not a number gives 0 and is
					// kept.
					if (dwMaster1Num > dwStaCount)
					{
						LXLY1IOMaster = "";
					}
				}
				if ("" != LXLY2IOMaster)
				{
					uint dwMaster2Num = 0;
					uint.TryParse(LXLY2IOMaster, out dwMaster2Num);
					if (dwMaster2Num > dwStaCount)
					{
						LXLY2IOMaster = "";
					}
				}
			}

			// Modified is set only when the count actually changed.
			if (0 != iChangeStaCount)
			{
				// 変更有りをセット
				Modified = true;
			}

		}

		/// <summary>
		/// I/Oマスター局設定値(LX/LY-1)取得
		/// </summary>
		/// <returns>I/Oマスター局設定値</returns>
		public override uint GetIOMaster1Value()
		{
			uint dwIOMaster = 0;
			// An empty master string gives 0.
			uint.TryParse(LXLY1IOMaster, out dwIOMaster);

			return dwIOMaster;
		}

		/// <summary>
		/// I/Oマスター局設定値(LX/LY-2)取得
		/// </summary>
		/// <returns>I/Oマスター局設定値</returns>
		public override uint GetIOMaster2Value()
		{
			uint dwIOMaster = 0;
			uint.TryParse(LXLY2IOMaster, out dwIOMaster);

			return dwIOMaster;
		}

		/// <summary>
		/// 局種別変更時の再表示
		/// </summary>
		public override void UpdateStaKindCol()
		{
			// The Remote test comes before the general MNET/H test, so remote units get the remote
			// label while other MNET/H units reuse the own/other labeling. Units matching neither
			// keep their station kind cells untouched.
			if (NetCCompositionCompareKind.IsNetCComposition_CCIEC(ModuleFuncKindValue, CategoryID))
			{
				UpdateStaKindCol_CCIEC();
			}
			else if (NetCCompositionCompareKind.CompareFuncKind(ModuleFuncKindValue, UnitFuncKindValue.MNET_H_Remote))
			{
				// Every row gets the same remote label, because MyStaNo is 0 for remote units.
				UpdateStaKindCol_MNETHRemote();
			}
			else if (NetCCompositionCompareKind.IsNetCComposition_MNETH(ModuleFuncKindValue, CategoryID))
			{
				// Ordinary MNET/H units share the own/other labeling with CCIEC.
				UpdateStaKindCol_CCIEC();
			}
		}

		/// <summary>
		/// 局種別(自局/他局)を再表示
		/// </summary>
		private void UpdateStaKindCol_CCIEC()
		{

			string szOwnSta = "";
			string szOtherSta = "";
			szOwnSta = StringResource.Instance.GetString(GXW3StringID.IDS_OWN_STA);
			szOtherSta = StringResource.Instance.GetString(GXW3StringID.IDS_OTHER_STA);

			for (int iLoop = 0; iLoop < m_stEditValue.Count; iLoop++)
			{
				// Row index plus one is compared with MyStaNo. With MyStaNo 3, only index 2 gets
				// the own-station label, and with MyStaNo 0 no row does.
				if ((uint)(iLoop + 1) == MyStaNo)
				{
					m_stEditValue[iLoop].szEditValue[NCCIndexStationKind] = szOwnSta;
				}
				else
				{
					m_stEditValue[iLoop].szEditValue[NCCIndexStationKind] = szOtherSta;
				}
			}
		}


		/// <summary>
		/// 局種別データを再表示
		/// </summary>
		private void UpdateStaKindCol_MNETHRemote()
		{
			string szOtherSta = "";
			szOtherSta = StringResource.Instance.GetString(GXW3StringID.IDS_NETCCOMPOSITION_REMOTEST);

			for (int iLoop = 0; iLoop < m_stEditValue.Count; iLoop++)
			{
				// Every row gets the same remote-station text.
				m_stEditValue[iLoop].szEditValue[NCCIndexStationKind] = szOtherSta;
			}
		}

		/// <summary>
		/// 項目の説明(備考欄)を取得
		/// </summary>
		/// <param name="iCol">パラメータ退避先からの項目位置(Stで使用)</param>
		/// <returns>備考欄に表示する文言</returns>
		public override string GetDescription(int iCol)
		{
			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				// Out-of-range columns return an empty description.
				return "";
			}

			return m_stWndStructItemInfo.stSetItemData[iCol].szDescription;
		}

		/// <summary>
		/// データが編集可能かチェックする（セルの色を変える）
		/// </summary>
		/// <param name="iRow">局ロウ</param>
		/// <param name="iCol">項目カラム</param>
		/// <returns>編集可能=false</returns>
		public override bool IsReadOnlyCol(int iRow, int iCol)
		{
			// リンク側設定項目はペアリングの先に位置する転送設定のセルは編集不可
			if (((NCCIndexLB1Point <= iCol) && (NCCIndexLW2Last >= iCol)) ||
				((NCCIndexPairingSet <= iCol) && (NCCIndexShareGroup >= iCol)))
			{
				// The status list is rebuilt from every row on each call, so the answer always
				// reflects the current pairing cells.
				List<PairingStatus> StatusData = new List<PairingStatus>();
				CreatePairingStatus(ref StatusData);
				// 編集不可を判定
				if (PairingStatus.Dst == StatusData[iRow])
				{
					// A row whose status is Dst is read-only in the link columns and in the
					// pairing-to-share-group columns.
					return true;
				}
				// 送信先が送信元と同じだが設定不可なもの(最終局) かつ ペアリング先行で設定不可(末尾が送信元と同じ)
				else if ((NCCIndexPairingSet == iCol))
				{
					// The last row's pairing cell is always read-only, because no row follows it
					// to pair with. The check also stops StatusData[iRow + 1] below from going
					// past the end.
					if (iRow == (m_stEditValue.Count - 1))
					{
						// リモート設定局扱い
						return true;
					}
					else if (PairingStatus.None == StatusData[iRow] &&
							 PairingStatus.Src == StatusData[iRow + 1])
					{
						// 次がリモート設定局の場合は次の行を含めて編集できない
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// ステータス情報の作成
		/// </summary>
		/// <param name="StatusData"></param>
		public void CreatePairingStatus(ref List<PairingStatus> StatusData)
		{
			// bDst flips only on paired rows, so unpaired rows between them do not break the
			// alternation. For example, pairing flags on, off, on, on, off, on give Src, None,
			// Dst, Src, None, Dst.
			bool bDst = false;
			for (int iStaIndex = 0; iStaIndex < m_stEditValue.Count; iStaIndex++)
			{
				// ペアリングが設定されている
				if (0 != GetPairingSettingVal(m_stEditValue[iStaIndex].szEditValue[NCCIndexPairingSet]))
				{
					// Statuses are appended, so callers must pass an empty list for the positions
					// to line up with row indexes.
					StatusData.Add((!bDst) ? PairingStatus.Src : PairingStatus.Dst);
					bDst = !bDst;
				}
				else
				{
					// ペアリングが不可
					StatusData.Add(PairingStatus.None);
				}
			}
		}

		/// <summary>
		/// 局番が変わった場合に対応する
		/// </summary>
		/// <param name="args">パイプ通信でもらった情報</param>
		public void UpdateStationNo(ParamEventArgs args)
		{
			// Only an integer payload updates the station number, and any other payload is
			// ignored.
			CGCParam_IntermediateParam_UInteger uintParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
			
			if (null != uintParam)
			{
				// The callback writes into m_dwStationNo directly, so later readers see the new
				// number without further calls.
				uintParam.GetUInteger(ref m_dwStationNo);
			}
		}

		/// <summary>
		/// ペアリング送受信局データの入力チェック
		/// </summary>
		/// <param name="iStaIndex">局番</param>
		/// <param name="iErrCol">出力する(エラーの)列</param>
		/// <returns>入力チェック結果（OK=true）</returns>
		public override bool CheckPairData(int iStaIndex, ref int iErrCol)
		{
			int NCCIndexFromPointIdx = -1;
			int NCCIndexFromTopIdx = -1;
			int NCCIndexFromLastIdx = -1;
			int NCCIndexToPointIdx = -1;
			int NCCIndexToTopIdx = -1;
			int NCCIndexToLastIdx = -1;

			// 4097 to 4100 are 0x1001 to 0x1004, the link-side groups whose destination index
			// stays -1.
			List<int> iGroupList = new List<int>();
			iGroupList.Add(4097);
			iGroupList.Add(4098);
			iGroupList.Add(4099);
			iGroupList.Add(4100);

			// 8193 to 8196 are 0x2001 to 0x2004, which also have a destination top column that
			// joins the all-or-none check.
			if (NetCCompositionCompareKind.IsNetCComposition(ModuleFuncKindValue, CategoryID))
			{
				// ネットワークコンポジション設定では、送信先も設定する項目が存在する
				iGroupList.Add(8193);
				iGroupList.Add(8194);
				iGroupList.Add(8195);
				iGroupList.Add(8196);
			}

			foreach (int iGroup in iGroupList)
			{
				NCCIndexFromPointIdx = -1;
				NCCIndexFromTopIdx = -1;
				NCCIndexFromLastIdx = -1;
				NCCIndexToPointIdx = -1;
				NCCIndexToTopIdx = -1;
				NCCIndexToLastIdx = -1;
				// The six indexes are reset before each lookup because GetAutoCalcDataIndex only
				// writes the ones its group defines.
				GetAutoCalcDataIndex(iGroup, ref NCCIndexFromPointIdx, ref NCCIndexFromTopIdx, 
												ref NCCIndexFromLastIdx, 
												ref NCCIndexToPointIdx, ref NCCIndexToTopIdx, 
												ref NCCIndexToLastIdx);
				// 自動算出項目グループに値が入っていないものがある場合はエラー
				if (!CheckNoInputItemExsist(iStaIndex, NCCIndexFromPointIdx, NCCIndexFromTopIdx, NCCIndexFromLastIdx, NCCIndexToTopIdx, ref iErrCol))
				{
					// The first group with a partly filled set fails, and iErrCol holds the column
					// chosen by GetNoInputItemErrCol.
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// ペアリング送受信局データの未入力入力チェック（局固定情報設定用）
		/// </summary>
		/// <param name="iStaIndex">局番</param>
		/// <param name="iErrCol">出力する(エラーの)列　問題なければ0</param>
		/// <returns>入力チェック結果（OK=true）</returns>
		public bool CheckEmptySetting1ForStaInherentSet(int iStaIndex, out int iErrCol)
		{
			int NCCIndexFromPointIdx = -1;
			int NCCIndexFromTopIdx = -1;
			int NCCIndexFromLastIdx = -1;
			int NCCIndexToPointIdx = -1;
			int NCCIndexToTopIdx = -1;
			int NCCIndexToLastIdx = -1;
			iErrCol = 0;

			// Groups are checked in pairs by list position: 0x1001 with 0x1003, and 0x1002 with
			// 0x1004.
			List<int> iGroupMtoLList = new List<int>();
			iGroupMtoLList.Add(4097);
			iGroupMtoLList.Add(4098);

			List<int> iGroupLtoMList = new List<int>();
			iGroupLtoMList.Add(4099);
			iGroupLtoMList.Add(4100);

			// Each loop pass tests one pair. The station fails only when the first group is
			// entirely empty while the second group has all three cells filled.
			for (int iIndex = 0; iIndex < iGroupMtoLList.Count; iIndex++)
			{
				bool bMtoLEmpty = false;
				int iMtoLErrCol = 0;

				NCCIndexFromPointIdx = -1;
				NCCIndexFromTopIdx = -1;
				NCCIndexFromLastIdx = -1;
				NCCIndexToPointIdx = -1;
				NCCIndexToTopIdx = -1;
				NCCIndexToLastIdx = -1;
				GetAutoCalcDataIndex(iGroupMtoLList[iIndex], ref NCCIndexFromPointIdx, ref NCCIndexFromTopIdx,
												ref NCCIndexFromLastIdx,
												ref NCCIndexToPointIdx, ref NCCIndexToTopIdx,
												ref NCCIndexToLastIdx);
				// All three source cells must be empty for the first group to count as empty. A
				// partly filled group is handled by other checks.
				if (string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromPointIdx]) &&
					 string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromTopIdx]) &&
					 string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromLastIdx]))
				{
					bMtoLEmpty = true;
					// The reported column is the top when AssignMethod is true and the point count
					// otherwise.
					iMtoLErrCol = (AssignMethod) ? NCCIndexFromTopIdx : NCCIndexFromPointIdx;
				}

				NCCIndexFromPointIdx = -1;
				NCCIndexFromTopIdx = -1;
				NCCIndexFromLastIdx = -1;
				NCCIndexToPointIdx = -1;
				NCCIndexToTopIdx = -1;
				NCCIndexToLastIdx = -1;
				GetAutoCalcDataIndex(iGroupLtoMList[iIndex], ref NCCIndexFromPointIdx, ref NCCIndexFromTopIdx,
												ref NCCIndexFromLastIdx,
												ref NCCIndexToPointIdx, ref NCCIndexToTopIdx,
												ref NCCIndexToLastIdx);
				// A partly filled second group does not trigger this error.
				if (!string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromPointIdx]) &&
					!string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromTopIdx]) &&
					!string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromLastIdx]))
				{
					// iErrCol stays 0 on success and in every case that passes.
					if (bMtoLEmpty)
					{
						// 一方のみ空欄でエラー
						iErrCol = iMtoLErrCol;
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// リフレッシュ局間転送回数エラーチェック（局固定情報設定用）
		/// </summary>
		/// <param name="iStaIndex">局番</param>
		/// <param name="iErrCol">出力する(エラーの)列　問題なければ0</param>
		/// <returns>入力チェック結果（OK=true）</returns>
		public bool CheckRangeOverForStaInherentSet(int iStaIndex, out int iErrCol)
		{
			List<int[]> iCheckTotalCountList = new List<int[]>();
			// [送信元グループ1, 送信元グループ2, 参照グループ]
			int[] iCheckGroupLB = new int[3] { 4097, 4099, 4101 };
			// Each triple lists two source groups and one reference group: 0x1001 and 0x1003
			// against 0x1005, and 0x1002 and 0x1004 against 0x1006.
			int[] iCheckGroupLW = new int[3] { 4098, 4100, 4102 };
			iCheckTotalCountList.Add(iCheckGroupLB);
			iCheckTotalCountList.Add(iCheckGroupLW);

			uint uiTotalPoint = 0;			// 参照グループのポイント数
			uint uiSettingPoint1 = 0;		// 送信元グループ1のポイント数
			uint uiSettingPoint2 = 0;		// 送信元グループ2のポイント数
			iErrCol = 0;					// エラー列

			foreach (int[] iCheckTotalCount in iCheckTotalCountList)
			{
				bool bIsEmpty = false;
				int iErrPointCol = -1;
				int iErrLastCol = -1;

				// An empty reference group skips the check for that triple, and a parse failure
				// ends the whole check with false and iErrCol 0.
				if (!GetPointRefNetCComposition(iStaIndex, iCheckTotalCount[2], out bIsEmpty, out uiTotalPoint))
				{
					// 失敗時は逃げる
					return false;
				}
				if (!bIsEmpty)
				{
					// Empty source points count as 0. The error columns come from the first source
					// group that has a point value.
					if (!GetPointSetting(iStaIndex, iCheckTotalCount[0], ref iErrPointCol, ref iErrLastCol, out uiSettingPoint1))
					{
						// 失敗時は逃げる
						return false;
					}

					if (!GetPointSetting(iStaIndex, iCheckTotalCount[1], ref iErrPointCol, ref iErrLastCol, out uiSettingPoint2))
					{
						// 失敗時は逃げる
						return false;
					}

					// 送信元ポイント数の合計が参照グループのポイント数を超えたらエラー
					if (uiTotalPoint < uiSettingPoint1 + uiSettingPoint2)
					{
						// The sum of both sources must fit in the reference. For example, a
						// reference of 64 with sources 32 and 48 sums to 80 and fails.
						iErrCol = (AssignMethod) ? iErrLastCol : iErrPointCol;
						return false;
					}
				}
			}
			return true;
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// 各局のキーに無効値のデフォルト値を入れる
		/// </summary>
		private void GetDefaultValue()
		{
			// Each column's item-definition default is copied in, replacing the empty strings from
			// the constructor. This must happen before defaults are compared, restored or copied.
			m_szDefaultValue[NCCIndexStationNo]			= DefaultStationNo;
			m_szDefaultValue[NCCIndexStationKind]		= DefaultStationKind;
			m_szDefaultValue[NCCIndexLB1Point]			= DefaultLB1Point;
			m_szDefaultValue[NCCIndexLB1Top]			= DefaultLB1Top;
			m_szDefaultValue[NCCIndexLB1Last]			= DefaultLB1Last;
			m_szDefaultValue[NCCIndexLW1Point]			= DefaultLW1Point;
			m_szDefaultValue[NCCIndexLW1Top]			= DefaultLW1Top;
			m_szDefaultValue[NCCIndexLW1Last]			= DefaultLW1Last;
			m_szDefaultValue[NCCIndexLB2Point]			= DefaultLB2Point;
			m_szDefaultValue[NCCIndexLB2Top]			= DefaultLB2Top;
			m_szDefaultValue[NCCIndexLB2Last]			= DefaultLB2Last;
			m_szDefaultValue[NCCIndexLW2Point]			= DefaultLW2Point;
			m_szDefaultValue[NCCIndexLW2Top]			= DefaultLW2Top;
			m_szDefaultValue[NCCIndexLW2Last]			= DefaultLW2Last;
			m_szDefaultValue[NCCIndexMtoL_LY1Top]		= DefaultMtoL_LY1Top;
			m_szDefaultValue[NCCIndexMtoL_LY1Point]		= DefaultMtoL_LY1Point;
			m_szDefaultValue[NCCIndexMtoL_LY1Last]		= DefaultMtoL_LY1Last;
			m_szDefaultValue[NCCIndexMtoL_LX1Top]		= DefaultMtoL_LX1Top;
			m_szDefaultValue[NCCIndexMtoL_LX1Point]		= DefaultMtoL_LX1Point;
			m_szDefaultValue[NCCIndexMtoL_LX1Last]		= DefaultMtoL_LX1Last;
			m_szDefaultValue[NCCIndexLtoM_LX1Top]		= DefaultLtoM_LX1Top;
			m_szDefaultValue[NCCIndexLtoM_LX1Point]		= DefaultLtoM_LX1Point;
			m_szDefaultValue[NCCIndexLtoM_LX1Last]		= DefaultLtoM_LX1Last;
			m_szDefaultValue[NCCIndexLtoM_LY1Top]		= DefaultLtoM_LY1Top;
			m_szDefaultValue[NCCIndexLtoM_LY1Point]		= DefaultLtoM_LY1Point;
			m_szDefaultValue[NCCIndexLtoM_LY1Last]		= DefaultLtoM_LY1Last;
			m_szDefaultValue[NCCIndexMtoL_LY2Top]		= DefaultMtoL_LY2Top;
			m_szDefaultValue[NCCIndexMtoL_LY2Point]		= DefaultMtoL_LY2Point;
			m_szDefaultValue[NCCIndexMtoL_LY2Last]		= DefaultMtoL_LY2Last;
			m_szDefaultValue[NCCIndexMtoL_LX2Top]		= DefaultMtoL_LX2Top;
			m_szDefaultValue[NCCIndexMtoL_LX2Point]		= DefaultMtoL_LX2Point;
			m_szDefaultValue[NCCIndexMtoL_LX2Last]		= DefaultMtoL_LX2Last;
			m_szDefaultValue[NCCIndexLtoM_LX2Top]		= DefaultLtoM_LX2Top;
			m_szDefaultValue[NCCIndexLtoM_LX2Point]		= DefaultLtoM_LX2Point;
			m_szDefaultValue[NCCIndexLtoM_LX2Last]		= DefaultLtoM_LX2Last;
			m_szDefaultValue[NCCIndexLtoM_LY2Top]		= DefaultLtoM_LY2Top;
			m_szDefaultValue[NCCIndexLtoM_LY2Point]		= DefaultLtoM_LY2Point;
			m_szDefaultValue[NCCIndexLtoM_LY2Last]		= DefaultLtoM_LY2Last;
			m_szDefaultValue[NCCIndexLXLY1IOMaster]		= DefaultLXLY1IOMaster;
			m_szDefaultValue[NCCIndexLXLY2IOMaster]		= DefaultLXLY2IOMaster;
			m_szDefaultValue[NCCIndexRsvStSet]			= DefaultRsvStSet;
			m_szDefaultValue[NCCIndexPairingSet]		= DefaultPairingSet;
			m_szDefaultValue[NCCIndexShareGroup]		= DefaultShareGroup;
		}

		/// <summary>
		/// ビットで表示する場所の表示文字列を作成（LB)
		/// </summary>
		/// <param name="dwPoint">点数</param>
		/// <param name="dwAddress">先頭アドレス</param>
		/// <param name="szStrFormat">フォーマット</param>
		/// <param name="szPoint">ポイント数</param>
		/// <param name="szTopAdr">先頭アドレス</param>
		private void ChangeDspTypeStringLB(uint dwPoint, uint dwAddress, string szStrFormat, ref string szPoint, ref string szTopAdr)
		{
			// 0xFFFFは表示なしに変換する
			if((0 == dwPoint) && (0xFFFF == dwAddress))
			{
				// The pair point 0 and address 0xFFFF is the stored form of an empty entry, so
				// both cells become empty. A point of 0 with any other address still shows "0".
				szPoint = "";
				szTopAdr = "";
				return;
			}
			// The point is shown as plain decimal, while the address uses the column's format
			// string.
			szPoint = dwPoint.ToString();
			// Any address other than the empty marker is formatted even when the point is 0.
			szTopAdr = dwAddress.ToString(szStrFormat);
		}

		/// <summary>
		/// ワードで表示する場所の表示文字列を作成（LW)
		/// </summary>
		/// <param name="dwPoint">点数</param>
		/// <param name="dwAddress">先頭アドレス</param>
		/// <param name="szStrFormat">フォーマット</param>
		/// <param name="szPoint">ポイント数</param>
		/// <param name="szTopAdr">先頭アドレス</param>
		private void ChangeDspTypeStringLW(uint dwPoint, uint dwAddress, string szStrFormat, ref string szPoint, ref string szTopAdr)
		{
			// 0xFFFFFFFFは表示なしに変換する
			if ((0 == dwPoint) && (0xFFFFFFFF == dwAddress))
			{
				// For word areas the empty marker is 0xFFFFFFFF with point 0. The string
				// conversion routines write the same marker back when the point is 0.
				szPoint = "";
				szTopAdr = "";
				return;
			}
			szPoint = dwPoint.ToString();
			szTopAdr = dwAddress.ToString(szStrFormat);
		}

		/// <summary>
		/// ビットで表示する場所の表示文字列を作成（LX,LY)
		/// </summary>
		/// <param name="dwPoint">点数</param>
		/// <param name="dwAddress1">1つ目のアドレス</param>
		/// <param name="dwAddress2">２つ目のアドレス</param>
		/// <param name="szAdr1Format">1つ目のアドレスのフォーマット</param>
		/// <param name="szAdr2Format">２つ目のアドレスのフォーマット</param>
		/// <param name="szPoint">ポイント数</param>
		/// <param name="szAddress1">1つ目のアドレス</param>
		/// <param name="szAddress2">２つ目のアドレス</param>
		private void ChangeDspTypeStringLXLY(uint dwPoint, uint dwAddress1, uint dwAddress2, 
												string szAdr1Format, string szAdr2Format,
												ref string szPoint, ref string szAddress1, ref string szAddress2)
		{

			// 0xFFFFは表示なしに変換する
			if ((0 == dwPoint) && (0xFFFF == dwAddress1) && (0xFFFF == dwAddress2))
			{
				// All three values must match the empty marker for the row to show as empty.
				// Otherwise each address is formatted with its own format string.
				szPoint = "";
				szAddress1 = "";
				szAddress2 = "";
				return;
			}
			szPoint = dwPoint.ToString();
			szAddress1 = dwAddress1.ToString(szAdr1Format);
			szAddress2 = dwAddress2.ToString(szAdr2Format);
		}

		/// <summary>
		/// 局全体、指定局の該当項目を登録
		/// </summary>
		/// <param name="stValue">局値</param>
		/// <param name="iStaIndex">局のインデックス</param>
		/// <param name="iCol">登録列</param>
		/// <param name="szEditValue">局データ</param>
		/// <returns>登録結果</returns>
		private bool RegistValueRange(List<ST_NETCCOMPOSITION_EDIT_VALUE> stValue, int iStaIndex = -1, int iCol = -1, string szEditValue = "")
		{
			// A new list is built on each call, so only the rows converted in this call are sent
			// to the node.
			List<ST_PARAM_NETCCOMPOSITION> lstNetCompositionData = new List<ST_PARAM_NETCCOMPOSITION>();

			// 局内容クリア
			lstNetCompositionData.Clear();

			// 入力された局から設定値を取得して登録リストに挿入
			int iLoop = 0;
			// When iStaIndex is set, every other row is skipped, so the list sent contains just
			// that one station.
			foreach (ST_NETCCOMPOSITION_EDIT_VALUE stEditValue in stValue)
			{
				ST_PARAM_NETCCOMPOSITION stNetCompositionData = new ST_PARAM_NETCCOMPOSITION();

				// 単局指定の場合
				if (-1 != iStaIndex)
				{
					// 該当する局以外はスルー
					if (iStaIndex != iLoop)
					{
						// The loop counter must advance even when a row is skipped, to stay
						// aligned with row indexes.
						iLoop++;
						continue;
					}
					// 変更個所のデータに入れ替える
					stEditValue.szEditValue[iCol] = szEditValue;
				}

				// データが有ったら格納
				if (ConvertNetCComposition_StringToCode(stEditValue, ref stNetCompositionData))
				{
					// Rows that fail conversion are left out of the list, which happens only on
					// the station-inherent path when the station number does not parse.
					lstNetCompositionData.Add(stNetCompositionData);
				}
				iLoop++;
			}

			// 入力チェック通過したら取り込みの終了
			uint dwRet = m_EntityAccessor.SetEditingValue_NetCComposition(NodeID, ref lstNetCompositionData);
			// A failed write of the station list stops before the I/O master nodes are touched.
			if (0 != dwRet)
			{
				// 局間情報の登録エラー
				return false;
			}

			// I/O Master局設定登録
			uint dwMaster = 0;
			// Absent master nodes, whose ID is uint.MaxValue, are skipped. An empty master string
			// is written as 0.
			if (uint.MaxValue != m_dwLXLY1IOMasterNodeID)
			{
				// dwMaster is reset before the LX/LY-2 parse so a value from LX/LY-1 cannot leak
				// through.
				uint.TryParse(LXLY1IOMaster, out dwMaster);
				dwRet = m_EntityAccessor.SetEditingValue_UInteger(m_dwLXLY1IOMasterNodeID, ref dwMaster);
				if (0 != dwRet)
				{
					// LXLY１割り付け局の登録エラー
					return false;
				}
			}
			if (uint.MaxValue != m_dwLXLY2IOMasterNodeID)
			{
				dwMaster = 0;
				uint.TryParse(LXLY2IOMaster, out dwMaster);
				dwRet = m_EntityAccessor.SetEditingValue_UInteger(m_dwLXLY2IOMasterNodeID, ref dwMaster);
				if (0 != dwRet)
				{
					// LXLY2割り付け局の登録エラー
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 送受信局(文字列⇒符号化)
		/// </summary>
		/// <param name="stEditData">入力データ</param>
		/// <param name="stSetData">出力データ</param>
		private bool ConvertNetCComposition_StringToCode(ST_NETCCOMPOSITION_EDIT_VALUE stEditData,
										ref ST_PARAM_NETCCOMPOSITION stSetData)
		{
			bool	bRet = true;

			// The unit-kind dispatch here matches InitializeItem, so each unit converts with the
			// same column meanings it was loaded with.
			if (NetCCompositionCompareKind.IsNetCComposition_CCIEC(ModuleFuncKindValue, CategoryID))
			{
				ConvertCCIEC_StringToCode(stEditData, ref stSetData);
			}
			else if (NetCCompositionCompareKind.IsNetCComposition_MNETH(ModuleFuncKindValue, CategoryID))
			{
				// MNET/10 and Remote units are tested inside the MNET/H family. Every other MNET/H
				// unit takes the plain MNET/H conversion.
				if (NetCCompositionCompareKind.CompareFuncKind(ModuleFuncKindValue, UnitFuncKindValue.MNET_10))
				{
					ConvertMNET10_StringToCode(stEditData, ref stSetData);
				}
				else if (NetCCompositionCompareKind.CompareFuncKind(ModuleFuncKindValue, UnitFuncKindValue.MNET_H_Remote))
				{
					ConvertMNETHRemote_StringToCode(stEditData, ref stSetData);
				}
				else
				{
					ConvertMNETH_StringToCode(stEditData, ref stSetData);
				}
			}
			else
			{
				uint dwStation = 0;
				// Station-inherent rows are converted only when the station number parses.
				if (uint.TryParse(stEditData.szEditValue[NCCIndexStationNo], out dwStation))
				{
					// A row whose number exceeds TotalStaCount is sent with default values and
					// only its number kept. For example, with TotalStaCount 4, row "6" goes out as
					// defaults.
					if (TotalStaCount >= dwStation)
					{
						ConvertStaInherentSet_StringToCode(stEditData, ref stSetData);
					}
					else
					{
						// A temporary row is built here so the live row keeps whatever the user
						// typed.
						ST_NETCCOMPOSITION_EDIT_VALUE stTmpEditData = new ST_NETCCOMPOSITION_EDIT_VALUE();
						stTmpEditData.szEditValue = new List<string>();
						stTmpEditData.szEditValue.AddRange(m_szDefaultValue);
						stTmpEditData.szEditValue[NCCIndexStationNo] = stEditData.szEditValue[NCCIndexStationNo];
						ConvertStaInherentSet_StringToCode(stTmpEditData, ref stSetData);
					}
				}
				else
				{
					// A false result makes RegistValueRange leave this row out.
					bRet = false;
				}
			}
			return bRet;
		}

		/// <summary>
		/// 局間データを増設
		/// </summary>
		/// <param name="iChangeStCount">追加局数</param>
		private void AddStaNetCCompositonData(int iChangeStCount)
		{
			// Numbering continues from the current row count. Adding 2 rows to 3 gives rows
			// numbered "4" and "5".
			int iStaNo	= NetCCompositionSetCount;
			for (int iLoop = 0; iLoop < iChangeStCount; iLoop++)
			{
				ST_NETCCOMPOSITION_EDIT_VALUE stValue = new ST_NETCCOMPOSITION_EDIT_VALUE();
				stValue.szEditValue = new List<string>();
				for (int iLoopCol = 0; iLoopCol < ItemMaxCount; iLoopCol++)
				{
					stValue.szEditValue.Add(m_szDefaultValue[iLoopCol]);
				}
				// Overwrites the default copied into the station-number column with the row's
				// 1-based number.
				stValue.szEditValue[NCCIndexStationNo] = (iStaNo + 1).ToString();

				iStaNo++;
				m_stEditValue.Add(stValue);
			}
		}

		/// <summary>
		/// IOマスター局データを再構築する
		/// </summary>
		/// <param name="szString">入力した文字列</param>
		/// <param name="iStaIndex">対象局ロウ</param>
		/// <param name="iCol">対象局カラム></param>
		private void UpdateIOMasterSetSt(string szString, int iStaIndex, int iCol)
		{
			// 対象局外カラムが指定されたら処理を抜ける
			if ((NCCIndexLXLY1IOMaster != iCol) && (NCCIndexLXLY2IOMaster != iCol))
			{
				// Only the two I/O master columns are handled, and every other column returns at
				// once.
				return;
			}

			int iStaNo = 0;
			bool bSetted = false;
			// The LX/LY-1 and LX/LY-2 branches work the same way on their own columns, ranges and
			// fields.
			if (NCCIndexLXLY1IOMaster == iCol)
			{
				List<ST_PARAM_WNDINFO_COMBO> stComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
				GetComboBoxInfo(NCCIndexLXLY1IOMaster, ref stComboInfo);
				// The new text is looked up in the column's combo list. Index 0 means "unset", and
				// any other text, including text not in the list, means "set".
				int iArrayNo = stComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
												{ return (szString == stComboInfo_.szItemName); }
												);
				// Only a match at position 0 means the user picked the unset entry.
				if ((-1 != iArrayNo) &&
					(iArrayNo == 0))
				{
					// 未設定
					bSetted = false;
				}
				else
				{
					bSetted = true;
				}

				if (bSetted)
				{
					// An existing master row is restored first. RestoreDefaultValue resets that
					// row's master cell and clears LXLY1IOMaster, and it never calls back into
					// this method.
					if ("" != LXLY1IOMaster)
					{
						// 変更前のデータを初期化
						int.TryParse(LXLY1IOMaster, out iStaNo);
						// The stored 1-based number becomes a 0-based row index.
						RestoreDefaultValue(iStaNo - 1, iCol);
					}
					// I/Oマスター局設定に登録（リストも変更する）
					LXLY1IOMaster = (iStaIndex + 1).ToString();
					// On the new master row, the columns from NCCIndexMtoL_LY1Point up to but
					// excluding NCCIndexLtoM_LY1Last are restored to defaults. Each restore
					// recalculates its linked cells and fires a notification.
					for (int iCnt = NCCIndexMtoL_LY1Point; iCnt < NCCIndexLtoM_LY1Last; iCnt++)
					{
						RestoreDefaultValue(iStaIndex, iCnt);
					}
				}
				else
				{
					// I/Oマスター局設定を初期化
					LXLY1IOMaster = "";
				}
			}
			else if (NCCIndexLXLY2IOMaster == iCol)
			{
				List<ST_PARAM_WNDINFO_COMBO> stComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
				GetComboBoxInfo(NCCIndexLXLY2IOMaster, ref stComboInfo);
				int iArrayNo = stComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
												{ return (szString == stComboInfo_.szItemName); }
												);
				if ((-1 != iArrayNo) &&
					(iArrayNo == 0))
				{
					// 未設定
					bSetted = false;
				}
				else
				{
					bSetted = true;
				}

				if (bSetted)
				{
					if ("" != LXLY2IOMaster)
					{
						// 変更前のデータを初期化
						int.TryParse(LXLY2IOMaster, out iStaNo);
						// Same restore-first order as LX/LY-1, so the old master row for LX/LY-2
						// is reset before the new number is stored.
						RestoreDefaultValue(iStaNo - 1, iCol);
					}
					// I/Oマスター局設定に登録（リストも変更する）
					LXLY2IOMaster = (iStaIndex + 1).ToString();
					// The loop covers NCCIndexMtoL_LY2Point up to but excluding
					// NCCIndexLtoM_LY2Last.
					for (int iCnt = NCCIndexMtoL_LY2Point; iCnt < NCCIndexLtoM_LY2Last; iCnt++)
					{
						RestoreDefaultValue(iStaIndex, iCnt);
					}
				}
				else
				{
					// I/Oマスター局設定を初期化
					LXLY2IOMaster = "";
				}
			}
		}

		/// <summary>
		/// 編集のデータを初期値に補正する
		/// </summary>
		/// <param name="iStaCount">システム局数</param>
		private void SetEditValueDefaultData(int iStaCount)
		{
			// The rows built here hold empty strings, not the loaded defaults. The callers then
			// overwrite the cells they load.
			ST_NETCCOMPOSITION_EDIT_VALUE stValue;
			stValue.szEditValue = new List<string>();
			string szDefaultValue = "";

			// The grid is replaced entirely, so any earlier edits and row count are lost.
			m_stEditValue = new List<ST_NETCCOMPOSITION_EDIT_VALUE>();
			for (int iStaLoop = 0; iStaLoop < iStaCount; iStaLoop++)
			{
				// A new list for each row keeps the rows from sharing one list through the struct
				// copy.
				stValue.szEditValue = new List<string>();
				for (int iColLoop = 0; iColLoop < ItemMaxCount; iColLoop++)
				{
					stValue.szEditValue.Add(szDefaultValue);
				}
				m_stEditValue.Add(stValue);
			}
		}

		/// <summary>
		/// 先頭詰めの文字情報(Ex: 0x000ABC->000ABC)を指定のフォーマット調(Ex:aaaaaH->ABC)に変える
		/// </summary>
		/// <param name="iCol">変更したカラムの指定</param>
		/// <param name="szString">フォーマットに沿って変更した文字列(下記の例)</param>
		/// <example>先頭詰めの文字情報"0x000ABC"を指定のフォーマット調("aaaaaH")に変えるなら"ABC"となります。</example>
		private void CheckStrFormatSpecified(int iCol, ref string szString)
		{
			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				return;
			}

			// フォーマットが空は無視する(フォーマットが空というのはテキストボックスである証拠)
			if ("" == m_stWndStructItemInfo.stSetItemData[iCol].szStrFormat)
			{
				// An empty format marks a free-text column, which is left exactly as typed.
				return;
			}

			// 入力されたヤツが空の場合も、無視する
			if ("" == szString)
			{
				// Empty input stays empty, so a cleared cell is not turned into a formatted 0.
				return;
			}

			// 16進数として解釈し、指定のフォーマットで出力する
			string szFormat = m_stWndStructItemInfo.stSetItemData[iCol].szStrFormat;
			uint dwValue = 0;
			// Text that does not parse as hex becomes 0 and is then formatted, so invalid text
			// turns into the formatted zero.
			uint.TryParse(szString, System.Globalization.NumberStyles.HexNumber, null, out dwValue);
			// Rewriting the text in the column's format lets the comparison in SetValueString
			// treat different spellings of the same value as equal.
			szString = dwValue.ToString(szFormat);
		}

		/// <summary>
		/// ネットワークコンポジション情報で、値によって特別な自動計算を行う領域のインデックスを取得
		/// </summary>
		/// <param name="iCalcGroup">自動計算グループ</param>
		/// <param name="iFromPointIdx">先頭局情報のポイント数</param>
		/// <param name="iFromTopIdx">先頭局情報の先頭リンクデバイス</param>
		/// <param name="iFromLastIdx">先頭局情報の最終リンクデバイス</param>
		/// <param name="iToPointIdx">対局情報のポイント数</param>
		/// <param name="iToTopIdx">対局情報の先頭リンクデバイス</param>
		/// <param name="iToLastIdx">対局情報の最終リンクデバイス</param>
		private void GetAutoCalcDataIndex(int iCalcGroup,
											ref int iFromPointIdx, ref int iFromTopIdx, ref int iFromLastIdx,
											ref int iToPointIdx, ref int iToTopIdx, ref int iToLastIdx)
		{
			// Groups not listed here leave every index untouched, so callers pre-set them to -1.
			switch (iCalcGroup)
			{
			// The 0x1001 to 0x1004 groups fill only source indexes.
			case 0x1001:
				// リンク側用LB１
				iFromPointIdx	= NCCIndexLB1Point;
				iFromTopIdx		= NCCIndexLB1Top;
				iFromLastIdx	= NCCIndexLB1Last;
				break;
			case 0x1002:
				// リンク側用LW１
				iFromPointIdx	= NCCIndexLW1Point;
				iFromTopIdx		= NCCIndexLW1Top;
				iFromLastIdx	= NCCIndexLW1Last;
				break;
			case 0x1003:
				// リンク側用LB２
				iFromPointIdx	= NCCIndexLB2Point;
				iFromTopIdx		= NCCIndexLB2Top;
				iFromLastIdx	= NCCIndexLB2Last;
				break;
			case 0x1004:
				// リンク側用LW2
				iFromPointIdx	= NCCIndexLW2Point;
				iFromTopIdx		= NCCIndexLW2Top;
				iFromLastIdx	= NCCIndexLW2Last;
				break;
			// The 0x2001 to 0x2004 groups also fill destination indexes. These are the only groups
			// for which the To-side cells are read or written elsewhere in this class.
			case 0x2001:
				// Master→Local用LY1
				iFromPointIdx	= NCCIndexMtoL_LY1Point;
				iFromTopIdx		= NCCIndexMtoL_LY1Top;
				iFromLastIdx	= NCCIndexMtoL_LY1Last;
				iToPointIdx		= NCCIndexMtoL_LX1Point;
				iToTopIdx		= NCCIndexMtoL_LX1Top;
				iToLastIdx		= NCCIndexMtoL_LX1Last;
				break;
			case 0x2002:
				// Local→Master用LX1
				iFromPointIdx	= NCCIndexLtoM_LX1Point;
				iFromTopIdx		= NCCIndexLtoM_LX1Top;
				iFromLastIdx	= NCCIndexLtoM_LX1Last;
				iToPointIdx		= NCCIndexLtoM_LY1Point;
				iToTopIdx		= NCCIndexLtoM_LY1Top;
				iToLastIdx		= NCCIndexLtoM_LY1Last;
				break;
			case 0x2003:
				// Master→Local用LY2
				iFromPointIdx	= NCCIndexMtoL_LY2Point;
				iFromTopIdx		= NCCIndexMtoL_LY2Top;
				iFromLastIdx	= NCCIndexMtoL_LY2Last;
				iToPointIdx		= NCCIndexMtoL_LX2Point;
				iToTopIdx		= NCCIndexMtoL_LX2Top;
				iToLastIdx		= NCCIndexMtoL_LX2Last;
				break;
			case 0x2004:
				// Local→Master用LX2
				iFromPointIdx	= NCCIndexLtoM_LX2Point;
				iFromTopIdx		= NCCIndexLtoM_LX2Top;
				iFromLastIdx	= NCCIndexLtoM_LX2Last;
				iToPointIdx		= NCCIndexLtoM_LY2Point;
				iToTopIdx		= NCCIndexLtoM_LY2Top;
				iToLastIdx		= NCCIndexLtoM_LY2Last;
				break;
			// 0x1005 uses the same source columns as 0x2001, without a destination.
			case 0x1005:
				// Master→Local用LY1
				iFromPointIdx	= NCCIndexMtoL_LY1Point;
				iFromTopIdx		= NCCIndexMtoL_LY1Top;
				iFromLastIdx	= NCCIndexMtoL_LY1Last;
				break;
			// 0x1006 uses the columns that 0x2001 treats as its destination.
			case 0x1006:
				// Master→Local用LX1
				iFromPointIdx	= NCCIndexMtoL_LX1Point;
				iFromTopIdx		= NCCIndexMtoL_LX1Top;
				iFromLastIdx	= NCCIndexMtoL_LX1Last;
				break;
			}
		}

		/// <summary>
		/// 局情報設定値に、ネットワークコンポジションの計算を行い変更した値をセットする
		/// </summary>
		/// <param name="iStaIndex">局</param>
		/// <param name="stCalcData">計算値</param>
		private void SetNetCCompositionCalcData(int iStaIndex, ST_NETCCOMPOSITION_CALC_DATA stCalcData)
		{
			int NCCIndexFromPointIdx = -1;
			int NCCIndexFromTopIdx = -1;
			int NCCIndexFromLastIdx = -1;
			int NCCIndexToPointIdx = -1;
			int NCCIndexToTopIdx = -1;
			int NCCIndexToLastIdx = -1;

			GetAutoCalcDataIndex(stCalcData.iCalcGroup, ref NCCIndexFromPointIdx, ref NCCIndexFromTopIdx, ref NCCIndexFromLastIdx,
															 ref NCCIndexToPointIdx, ref NCCIndexToTopIdx, ref NCCIndexToLastIdx);
			// The source point, top and last cells are always overwritten, including with empty
			// strings.
			m_stEditValue[iStaIndex].szEditValue[NCCIndexFromPointIdx]	= stCalcData.stCalcItemData.szFromPoint;
			m_stEditValue[iStaIndex].szEditValue[NCCIndexFromTopIdx]	= stCalcData.stCalcItemData.szFromTop;
			m_stEditValue[iStaIndex].szEditValue[NCCIndexFromLastIdx]	= stCalcData.stCalcItemData.szFromLast;

			// 送信先を持つグループのみ送信先の値を設定
			if (stCalcData.iCalcGroup == 0x2002 || stCalcData.iCalcGroup == 0x2001 ||
				stCalcData.iCalcGroup == 0x2004 || stCalcData.iCalcGroup == 0x2003)
			{
				// Destination cells are written only for the four groups that define destination
				// indexes.
				m_stEditValue[iStaIndex].szEditValue[NCCIndexToPointIdx]	= stCalcData.stCalcItemData.szToPoint;
				m_stEditValue[iStaIndex].szEditValue[NCCIndexToTopIdx]		= stCalcData.stCalcItemData.szToTop;
				m_stEditValue[iStaIndex].szEditValue[NCCIndexToLastIdx]		= stCalcData.stCalcItemData.szToLast;
			}
		}

		/// <summary>
		/// 入力変更に伴い、他項目のデータを処理する
		/// </summary>
		/// <param name="iStaIndex">対象局ロウ</param>
		/// <param name="iCol">対象局カラム</param>
		/// <param name="szData">入力した文字列</param>
		private void UpdateInitialCalcData(int iStaIndex, int iCol, string szData)
		{
			// Used when loading and for numeric SetValue, where the other cells of a group are
			// derived from a single known value.
			ST_NETCCOMPOSITION_CALC_DATA stCalcData = new ST_NETCCOMPOSITION_CALC_DATA(); stCalcData.Clear();

			// 各項目に紐づく他項目を算出して設定
			GetNetCCompositionCalcData(iStaIndex, iCol, ref stCalcData);
			if (0 != stCalcData.iCalcType)
			{
				// 先頭リンクデバイスor先頭ポイント数or最終リンクデバイスが入力されている場合は算出処理
				NetCCompositionData stCalcNetCComposition = new NetCCompositionData(false, stCalcData);
				stCalcNetCComposition.SetData(szData);

				stCalcData.stCalcItemData.szFromPoint = stCalcNetCComposition.StrFromPoint;
				stCalcData.stCalcItemData.szFromTop = stCalcNetCComposition.StrFromTopNo;
				stCalcData.stCalcItemData.szFromLast = stCalcNetCComposition.StrFromLastNo;
				stCalcData.stCalcItemData.szToPoint = stCalcNetCComposition.StrToPoint;
				stCalcData.stCalcItemData.szToTop = stCalcNetCComposition.StrToTopNo;
				stCalcData.stCalcItemData.szToLast = stCalcNetCComposition.StrToLastNo;

				SetNetCCompositionCalcData(iStaIndex, stCalcData);
			}
		}

		/// <summary>
		/// ペアリング設定の文字列から設定値を取得
		/// </summary>
		/// <param name="szCombo">文字列入力</param>
		/// <returns>ペアリング設定値</returns>
		private uint GetPairingSettingVal(string szCombo)
		{
			// The lookup uses item 41's combo list and matches by display text.
			int iArrayNo = m_stWndStructItemInfo.stSetItemData[41].stItemComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
				{ return (szCombo == stComboInfo.szItemName); }
			);

			if (-1 != iArrayNo)
			{
				return m_stWndStructItemInfo.stSetItemData[41].stItemComboInfo[iArrayNo].dwItemID;
			}

			// Unmatched text gives 0, the same as an entry whose ID is 0. Callers treat 0 as "no
			// pairing".
			return 0;
		}

		/// <summary>
		/// ペアリング設定の設定値から文字列を取得
		/// </summary>
		/// <param name="dwCombo">設定値</param>
		/// <returns>ペアリング設定の文字列</returns>
		private string GetPairingSettingString(uint dwCombo)
		{
			// The reverse lookup, by ID, in item 41's combo list.
			int iArrayNo = m_stWndStructItemInfo.stSetItemData[41].stItemComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
					{ return (dwCombo == stComboInfo.dwItemID); }
			);

			if (-1 != iArrayNo)
			{
				return m_stWndStructItemInfo.stSetItemData[41].stItemComboInfo[iArrayNo].szItemName;
			}

			// An ID with no entry gives an empty string. GetPairingSettingString(0) is how callers
			// produce the "no pairing" text.
			return "";
		}

		/// <summary>
		/// ペアリング設定に従い次局のデータを更新する
		/// </summary>
		/// <param name="iStationNo">対象局</param>
		/// <param name="iColType">対象カラム</param>
		public void ChangePairingData(int iStationNo, int iColType)
		{
			int iPairingStart;
			int iPairingEnd;

			// 最終局は固定(自局確定フラグの変更はしない)
			if ( (int)(m_stEditValue.Count - 1) <= iStationNo)
			{
				return;
			}

			// Network composition units copy the link columns NCCIndexLB1Point through
			// NCCIndexLW2Last to the paired row. Other units copy from NCCIndexLB1Point through
			// NCCIndexMtoL_LX1Last.
			if (NetCCompositionCompareKind.IsNetCComposition(ModuleFuncKindValue, CategoryID))
			{
				iPairingStart	= NCCIndexLB1Point;
				iPairingEnd		= NCCIndexLW2Last;
			}
			else
			{
				// Only columns in that range, or the pairing and share group columns, trigger
				// propagation. For an unpaired row, only a pairing edit is copied, and it clears
				// the next row's pairing text.
				iPairingStart = NCCIndexLB1Point;
				iPairingEnd = NCCIndexMtoL_LX1Last;
			}

			// ペアリングフラグの変更はさほど珍しくないため最初に持ってくる
			if ( ((iPairingStart <= iColType) && (iPairingEnd >= iColType)) ||
				 ((NCCIndexPairingSet == iColType) || (NCCIndexShareGroup == iColType)) )
			{
				// 対象局からペアリング不可
				if (0 == GetPairingSettingVal(m_stEditValue[iStationNo].szEditValue[NCCIndexPairingSet]))
				{
					// 編集したのがペアリングの場合は次局へコピー
					if (NCCIndexPairingSet == iColType)
					{
						// 本局の状態をコピー
						m_stEditValue[iStationNo + 1].szEditValue[NCCIndexPairingSet] = m_stEditValue[iStationNo].szEditValue[NCCIndexPairingSet];

					}
				}
				// 送信元局
				else
				{
					// 該当局のステータスを取る
					List<PairingStatus> StatusData = new List<PairingStatus>();
					// A paired row acts only when the alternation marks it Src. Edits to a Dst row
					// stop here because that row is read-only in the grid.
					CreatePairingStatus(ref StatusData);

					// 送信元局かチェック
					if (PairingStatus.Src != StatusData[iStationNo])
					{
						// 送信元局でない場合は、先に進まない
						return;
					}

					// 編集したのがペアリングの場合は次局へコピー
					if (NCCIndexPairingSet == iColType)
					{
						// 次局のペアリング設定状態を記憶しておく
						bool bIsNotNone = false;
						// The next row's pairing is saved before the copy overwrites it, so the
						// code can tell whether a pair starting at that row was just broken.
						if (GetPairingSettingVal(m_stEditValue[iStationNo + 1].szEditValue[NCCIndexPairingSet]) != 0)
						{
							bIsNotNone = true;
						}

						// 次局に編集した値コピー
						for (int iLoop = iPairingStart; iLoop <= iPairingEnd; iLoop++)
						{
							// The whole range is copied, so the destination row becomes an exact
							// copy of the source's transfer settings.
							m_stEditValue[iStationNo + 1].szEditValue[iLoop] = m_stEditValue[iStationNo].szEditValue[iLoop];
						}
						// 本局の状態をコピー
						m_stEditValue[iStationNo + 1].szEditValue[NCCIndexPairingSet] = m_stEditValue[iStationNo].szEditValue[NCCIndexPairingSet];
						// The share group is copied separately because it lies outside the copy
						// range.
						m_stEditValue[iStationNo + 1].szEditValue[NCCIndexShareGroup] = m_stEditValue[iStationNo].szEditValue[NCCIndexShareGroup];

						// 次の局情報も初期化
						if (m_stEditValue.Count - 2 > iStationNo)
						{
							// 次がペアリング設定可
							if ( bIsNotNone)									
							{
								// If the next row had been paired, the row after it now has no
								// partner, so its pairing is cleared. For example, pairing row 0
								// when row 1 was already paired with row 2 clears row 2's pairing.
								m_stEditValue[iStationNo + 2].szEditValue[NCCIndexPairingSet] = GetPairingSettingString(0 );
							}
						}
					}
					// それ以外の項目を編集したらコピー
					else
					{
						// 送信元の設定範囲を次局に引き継ぐ
						for (int iLoop = iPairingStart; iLoop <= iPairingEnd; iLoop++)
						{
							// The range copy is followed by a copy of the edited column itself,
							// which covers a share group edit that falls outside the range.
							m_stEditValue[iStationNo + 1].szEditValue[iLoop] = m_stEditValue[iStationNo].szEditValue[iLoop];
						}
						// 編集した項目を次局に反映する
						m_stEditValue[iStationNo + 1].szEditValue[iColType] = m_stEditValue[iStationNo].szEditValue[iColType];
					}
				}
			}
		}

		/// <summary>
		/// ペアリング送受信局の同時変更を行う
		/// </summary>
		/// <param name="oldStationNo">変更された旧局番</param>
		/// <param name="newStationNo">変更された新局番</param>
		public bool ReleasePairing(uint oldStationNo, uint newStationNo)
		{
			// Returns true when the reduction is allowed or the user accepts clearing the last
			// station's pairing. Returns false when the user declines.
			bool bRet = true;

			// 番号が減少した場合のみチェック
			if (oldStationNo <= newStationNo)
			{
				// Only a decrease of the station count can leave a broken pair, so an unchanged or
				// larger count always passes.
				return bRet;
			}

			// 最終局は送信先であってはならないため補正
			int iLastIndex = (int)newStationNo - 1;
			// 最終局の直前を求める
			int iDstIndex = iLastIndex - 1;
			// The row becomes invalid when the last station is paired and there is no row before
			// it, the row before it is unpaired, or an odd number of rows up to the new last row
			// are paired.
			bool bVaild = false;

			// 最終局にペアリングが設定されている場合
			if (0 != GetPairingSettingVal(m_stEditValue[iLastIndex].szEditValue[NCCIndexPairingSet]))
			{
				// 最終局の直前が存在しない
				if (0 > iDstIndex)
				{
					// 存在しないが最終局を対象にしたい状況のため間接的にNGに見えるようにしておく(局の数なしか「１」で発生する)
					bVaild = true;
				}

				// iDstIndex is -1 when the new count is 1, which is why the earlier check must run
				// first.
				if (!bVaild)
				{
					// 直前局にペアリングが設定されていない
					if (0 == GetPairingSettingVal(m_stEditValue[iDstIndex].szEditValue[NCCIndexPairingSet]))
					{
						// 最終局が対象だったら原則成立しない組み合わせなので弾く
						bVaild = true;
					}
				}

				if (!bVaild)
				{
					// ペアリング設定されている局の数を確認
					int iSetCount = 0;
					// Counts paired rows from the new last row down to row 0. For example, with a
					// new count of 4 and rows 2 and 3 paired, the count is 2 and the pair stands.
					for (int iLoop = iLastIndex; 0 <= iLoop; iLoop--)
					{
						// ペアリング設定が残っている
						if (0 != GetPairingSettingVal(m_stEditValue[iLoop].szEditValue[NCCIndexPairingSet]))
						{
							iSetCount++;
						}
					}
					// 数が奇数の場合はペアが成立しないのでNG
					if (0 != (iSetCount % 2))
					{
						// 奇数はエラー
						bVaild = true;
					}
				}

				// The Yes/No dialog is shown only when one of the invalid conditions is met.
				if (bVaild)
				{
					// エラー
					bRet = false;

					// 局番を減らしてペアリングが残っている場合
					string szMsgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_ERROR_TITLE);
					string szMsgBody = StringResource.Instance.GetString(GXW3StringID.IDS_ERR_PAIRING_STNO);
					// The dialog is always shown on this path, since there is no flag to suppress
					// it.
					DialogResult result  = MessageBox.Show( szMsgBody, szMsgTitle,
													MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
					if (DialogResult.Yes == result)
					{
						// Yes accepts the reduction after the last row's pairing is cleared.
						bRet = true;

						// 最終局のペアリングを設定解除
						m_stEditValue[iLastIndex].szEditValue[NCCIndexPairingSet] = GetPairingSettingString(0);
						// Propagation and notification follow the clear in the same way as a user
						// edit of the pairing cell.
						ChangePairingData(iLastIndex, NCCIndexPairingSet);
						// プロパティウィンドウに通知する
						NotifyChange(m_stEditValue[iLastIndex].szEditValue[NCCIndexPairingSet], iLastIndex, NCCIndexPairingSet);
					}
				}
			}
			return bRet;
		}

		/// <summary>
		/// 貼り付け時の文字列のタイプをパースして修正する
		/// </summary>
		/// <param name="iCol">対象カラム</param>
		/// <param name="szString">入力した文字列</param>
		/// <returns></returns>
		public override bool CheckPasteTypeString(int iCol, ref string szString)
		{
			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				// An out-of-range column rejects the paste.
				return false;
			}

			bool bRet = false;
			// ビューが入力する値のタイプ
			uint dwValue = 0;
			// Numeric pastes are parsed and rewritten in the column's format. Combo pastes must
			// match an item name exactly, text boxes always pass, and type 0 and unknown types
			// reject the paste.
			switch (m_stWndStructItemInfo.stSetItemData[iCol].iGridContType)
			{
			case 3:
			case 5:
				// Decimal parse. On success the text is replaced by its formatted form so the cell
				// shows it the standard way.
				bRet = uint.TryParse(szString, out dwValue);
				if (bRet)
				{
					szString = dwValue.ToString(m_stWndStructItemInfo.stSetItemData[iCol].szStrFormat);
				}
				break;
			case 4:
				// Hex parse with the invariant style flags and a null provider, then formatted in
				// the column's format.
				bRet = uint.TryParse(szString, System.Globalization.NumberStyles.HexNumber, null, out dwValue);
				if (bRet)
				{
					szString = dwValue.ToString(m_stWndStructItemInfo.stSetItemData[iCol].szStrFormat);
				}
				break;
			case 1:
				// Matching is exact and case-sensitive against the display names.
				foreach (var item in m_stWndStructItemInfo.stSetItemData[iCol].stItemComboInfo)
				{
					if (szString == item.szItemName)
					{
						bRet = true;
						break;
					}
				}
				break;
			// Free text is accepted without change.
			case 2:
				// テキストボックスの場合は有効とする
				bRet = true;
				break;
			// Type 0 rejects every paste.
			case 0:
				break;
			default:
				break;
			}
			return bRet;
		}

		/// <summary>
		/// 局間転送の情報を算出する
		/// </summary>
		/// <param name="szInputString">入力した文字列</param>
		/// <param name="iStaIndex">入力した局</param>
		/// <param name="iCol">入力したカラム</param>
		/// <param name="bMessage">メッセージ表示</param>
		/// <param name="szReviceString">修正された文字列</param>
		/// <returns>計算結果</returns>
		private uint CheckCalcData(string szInputString, int iStaIndex, int iCol, bool bMessage, ref string szReviceString)
		{
			// Result codes: 0 means accepted; 2, 6 and 7 come from the overflow, begin/last and
			// input-unit checks, which fail in that order.
			uint dwRet = 0;

			// 最大項目数を超えている
			if (ItemMaxCount <= iCol)
			{
				return dwRet;
			}

			// The working copy can be replaced by the start value NetCCompositionData proposes,
			// and each new value is checked again from the top.
			string szTmpString = szInputString;

			// Columns that are not in an auto-calc group skip every check and are only
			// upper-cased.
			if (0 != m_stWndStructItemInfo.stSetItemData[iCol].iCalcType)
			{
				// With bMessage true, each unit error shows a dialog and retries with the proposed
				// start value until the checks pass or another error breaks out.
				while (true)
				{
					dwRet = 0;
					// 計算処理を行うグループが見つかったら実行
					// 各項目に紐づく他項目を算出して設定
					ST_NETCCOMPOSITION_CALC_DATA stCalcData = new ST_NETCCOMPOSITION_CALC_DATA(); stCalcData.Clear();
					// Calc data is re-read on each pass, but it depends only on the stored row, so
					// it stays the same across retries.
					GetNetCCompositionCalcData(iStaIndex, iCol, ref stCalcData);

					// 自動算出する側（先頭ポイント数、先頭リンクデバイス、最終リンクデバイスの3つ目の処理がは最大値を超えていないかチェック)
					dwRet = CheckUInt32MaxValue(szTmpString, iCol, stCalcData.iCalcInputUnit);
					if (0 != dwRet)
					{
						// 最大値超えエラー
						break;
					}

					// Built from the current AssignMethod, so the derived cell it checks matches
					// the one later computed in SetValueString.
					NetCCompositionData stCalcNetCompositionData = new NetCCompositionData(AssignMethod, stCalcData);
					// 自動算出する側（先頭ポイント数、先頭リンクデバイス、最終リンクデバイスの3つ目の処理が計算結果が0でないかチェック)
					if (!stCalcNetCompositionData.CheckBeginLast(szTmpString))
					{
						// エラー
						dwRet = 6;

						// The begin/last failure always breaks out, so no retry happens.
						if (bMessage)
						{
							string szMsgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_ERROR_TITLE);
							MessageBox.Show(StringResource.Instance.GetString( GXW3StringID.IDS_NETCCOMPOSITION_ERR02 ),
											szMsgTitle,
											MessageBoxButtons.OK,
											MessageBoxIcon.Information);
						}
						break;
					}

					// 計算結果が入力単位の倍数になっているかチェック
					string szDataStart = "";
					string szDataEnd = "";
					// Returns true when the value fits the input unit. On failure it supplies
					// szDataStart and szDataEnd for the message and for the retry.
					if (stCalcNetCompositionData.CheckInputUnit(szTmpString, m_stWndStructItemInfo.stSetItemData[iCol].szStrFormat, ref szDataStart, ref szDataEnd))
					{
						break;
					}

					// 7 is kept only if the loop ends on the silent path below.
					dwRet = 7;

					if (bMessage)
					{
						string szMsgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_ERROR_TITLE);
						string szMsgBody = "";

						// Point columns and device columns use different message texts, both
						// filled with the same end and start values.
						switch (iCol)
						{
							case NCCIndexLB1Point:
							case NCCIndexLW1Point:
							case NCCIndexLB2Point:
							case NCCIndexLW2Point:
							case NCCIndexMtoL_LY1Point:
							case NCCIndexLtoM_LX1Point:
							case NCCIndexMtoL_LY2Point:
							case NCCIndexLtoM_LX2Point:
								// 「ポイント数」
								szMsgBody = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_NETCCOMPOSITION_ERR03), szDataEnd, szDataStart);
								break;
							default:
								// ポイントではない「先頭リンクデバイス」「最終リンクデバイス」
								szMsgBody = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_NETCCOMPOSITION_ERR04), szDataEnd, szDataStart);
								break;
						}

						MessageBox.Show(szMsgBody, szMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						// The retry continues with the proposed start value, so the text returned
						// can differ from what was typed.
						szTmpString = szDataStart;
					}
					else
					{
						// Without messages the check fails once with 7 and does not correct the
						// value.
						break;
					}
				}
				// The final text, original or proposed, is upper-cased for hex display.
				szReviceString = szTmpString.ToUpper(GXW3CultureInfo.CurrentCulture);
			}
			else
			{
				// 計算が必要ない場合はそのまま大文字で返す
				szReviceString = szInputString.ToUpper(GXW3CultureInfo.CurrentCulture);
			}

			return dwRet;
		}

		/// <summary>
		/// uint32の最大値超えチェック
		/// </summary>
		/// <param name="szCheckString">入力データ</param>
		/// <param name="iCol">入力したカラム</param>
		/// <param name="iInputUnit">入力単位(16bit:1、32bit:2)</param>
		/// <returns></returns>
		private uint CheckUInt32MaxValue(string szCheckString, int iCol, int iInputUnit)
		{
			// Returns 2 for unparsable or too-large input and 0 otherwise.
			uint ret = 0;

			// まずは変換できるか調べる
			uint dwCheckValue = 0;
			// Only decimal and hex content types are parsed. Other types leave the value 0, which
			// always passes.
			switch (m_stWndStructItemInfo.stSetItemData[iCol].iGridContType)
			{
			case 3:
			case 5:
				if (!uint.TryParse(szCheckString, out dwCheckValue))
				{
					return 2;
				}
				break;
			case 4:
				if (!uint.TryParse(szCheckString, System.Globalization.NumberStyles.HexNumber,
					System.Globalization.CultureInfo.CurrentCulture, out dwCheckValue))
				{
					return 2;
				}
				break;
			}

			// 入力チェックに行く
			switch (iCol)
			{
			// Point columns allow values up to uint.MaxValue minus the unit plus 1. With a unit of
			// 2 the limit is 4294967294, so only 4294967295 fails.
			case NCCIndexLB1Point:
			case NCCIndexLW1Point:
			case NCCIndexLB2Point:
			case NCCIndexLW2Point:
			case NCCIndexMtoL_LY1Point:
			case NCCIndexLtoM_LX1Point:
			case NCCIndexMtoL_LY2Point:
			case NCCIndexLtoM_LX2Point:
				// ポイント数系の項目
				ret = ((uint.MaxValue - iInputUnit + 1) < dwCheckValue) ? 2u : 0u;
				break;
			// Device columns allow one less. With a unit of 2 the limit is 4294967293, so
			// 4294967294 and 4294967295 both fail.
			default:
				// リンクデバイス系の項目
				ret = ((uint.MaxValue - iInputUnit) < dwCheckValue) ? 2u : 0u;
				break;
			}
			return ret;
		}

		/// <summary>
		/// 自動計算できる余地があるものの中に、値が入っていないペアがあるかチェック
		/// </summary>
		/// <param name="iStaIndex">局番</param>
		/// <param name="iFromPointIdx">ポイント数のインデックス</param>
		/// <param name="iFromTopIdx">先頭リンクデバイスのインデックス</param>
		/// <param name="iFromLastIdx">最終リンクデバイスのインデックス</param>
		/// <param name="iToTopIdx">未使用項目のインデックスは-1とする</param>
		/// <param name="iErrCol">エラー時の原因項目</param>
		/// <returns>すべて入力済み、またはすべて未入力ならtrue</returns>
		private bool CheckNoInputItemExsist(int iStaIndex, int iFromPointIdx, int iFromTopIdx, int iFromLastIdx,
											int iToTopIdx, ref int iErrCol)
		{
			// Returns true when a group is entirely empty or entirely filled. Only a partly filled
			// group is an error.
			bool ret = true;

			// A destination index of -1 means a link-side group, for which only the three source
			// cells count.
			if (-1 == iToTopIdx)
			{
				if ( (("" == m_stEditValue[iStaIndex].szEditValue[iFromPointIdx]) &&
					  ("" == m_stEditValue[iStaIndex].szEditValue[iFromTopIdx]) &&
					  ("" == m_stEditValue[iStaIndex].szEditValue[iFromLastIdx])) ||
					 (("" != m_stEditValue[iStaIndex].szEditValue[iFromPointIdx]) &&
					  ("" != m_stEditValue[iStaIndex].szEditValue[iFromTopIdx]) &&
					  ("" != m_stEditValue[iStaIndex].szEditValue[iFromLastIdx])) )
				{
					ret = true;
				}
				else
				{
					// On failure the column to report is chosen by GetNoInputItemErrCol.
					iErrCol = GetNoInputItemErrCol(iStaIndex, iFromPointIdx, iFromTopIdx, iFromLastIdx, iToTopIdx);
					ret = false;
				}
			}
			else
			{
				// Groups with a destination add the destination top cell to the all-or-none rule.
				if ( (("" == m_stEditValue[iStaIndex].szEditValue[iFromPointIdx]) &&
					  ("" == m_stEditValue[iStaIndex].szEditValue[iFromTopIdx]) &&
					  ("" == m_stEditValue[iStaIndex].szEditValue[iFromLastIdx]) &&
					  ("" == m_stEditValue[iStaIndex].szEditValue[iToTopIdx])) ||
					 (("" != m_stEditValue[iStaIndex].szEditValue[iFromPointIdx]) &&
					  ("" != m_stEditValue[iStaIndex].szEditValue[iFromTopIdx]) &&
					  ("" != m_stEditValue[iStaIndex].szEditValue[iFromLastIdx]) &&
					  ("" != m_stEditValue[iStaIndex].szEditValue[iToTopIdx])) )
				{
					ret = true;
				}
				else
				{
					iErrCol = GetNoInputItemErrCol(iStaIndex, iFromPointIdx, iFromTopIdx, iFromLastIdx, iToTopIdx);
					ret = false;
				}
			}
			return ret;
		}

		/// <summary>
		/// 自動計算できる余地があるものの中に、値が入っていないペアがあった場合、エラーとする項目を判定
		/// </summary>
		/// <param name="iStaIndex">確認する局番</param>
		/// <param name="iFromPointIdx">送信局のポイント数</param>
		/// <param name="iFromTopIdx">送信局の先頭リンクデバイス</param>
		/// <param name="iFromLastIdx">送信局の最終リンクデバイス</param>
		/// <param name="iToTopIdx">送信先の先頭リンクデバイス</param>
		/// <returns>エラー列</returns>
		private int GetNoInputItemErrCol(int iStaIndex, int iFromPointIdx, int iFromTopIdx, int iFromLastIdx, 
										 int iToTopIdx)
		{
			// Returns -1 when none of the examined cells is empty, for example when only the point
			// count is missing in true mode.
			int ret = -1;

			// When AssignMethod is true, the first empty cell among source top, source last and
			// destination top is reported.
			if (AssignMethod)
			{
				// 先頭リンクデバイスと最終リンクデバイスから先頭ポイント数を算出するモード
				if ("" == m_stEditValue[iStaIndex].szEditValue[iFromTopIdx])
				{
					ret = iFromTopIdx;
				}
				else if ("" == m_stEditValue[iStaIndex].szEditValue[iFromLastIdx])
				{
					ret = iFromLastIdx;
				}
				else if ("" == m_stEditValue[iStaIndex].szEditValue[iToTopIdx])
				{
					ret = iToTopIdx;
				}
			}
			else
			{
				// When AssignMethod is false, the order is source point, source top, destination
				// top.
				if ("" == m_stEditValue[iStaIndex].szEditValue[iFromPointIdx])
				{
					ret = iFromPointIdx;
				}
				else if ("" == m_stEditValue[iStaIndex].szEditValue[iFromTopIdx])
				{
					ret = iFromTopIdx;
				}
				else if ("" == m_stEditValue[iStaIndex].szEditValue[iToTopIdx])
				{
					ret = iToTopIdx;
				}
			}
			// For link groups, iToTopIdx is -1, so the first two tests must find the empty cell.
			return ret;
		}
		
		/// <summary>
		/// コンポジット情報が変更されたことをハードウェア定義DLLに通知する
		/// </summary>
		/// <param name="szValue">経路クリア通信する項目の文字列</param>
		/// <param name="iStaIndex">経路クリア通信する項目の局数インデックス番号</param>
		/// <param name="iCol">経路クリア通信する項目の列位置(属性値が載っているので各項目別違う)</param>
		private void NotifyChange(string szValue, int iStaIndex, int iCol)
		{
			// 経路クリアはハードウェア定義側に通知(MNET/Hのみ)
			if ( NetCCompositionCompareKind.IsNetCComposition_MNETH(ModuleFuncKindValue, CategoryID) && 
				m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, NodeID) )
			{
				// Sent only for MNET/H units whose node is registered for this connection. Other
				// units make no call.
				ParamEventArgs args = new ParamEventArgs();
				args.String = szValue;		
				args.iParam1 = iStaIndex;	
				args.iParam2 = iCol;
				// false marks a single-cell change carrying text, row and column. NotifyUpdate
				// sends true with no cell data.
				args.bParam1 = false;
				m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, args);
			}
		}

		/// <summary>
		/// NetC情報更新
		/// 項目更新ブロードキャスト
		/// </summary>
		public void NotifyUpdate()
		{
			// ハードウェア定義側に通知
			if ( NetCCompositionCompareKind.IsNetCComposition_MNETH(ModuleFuncKindValue, CategoryID) && 
				 m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, NodeID) )
			{
				// The same registration check as NotifyChange, but the args carry only the true
				// flag.
				ParamEventArgs args = new ParamEventArgs();
				// true tells listeners that the whole grid changed rather than one cell.
				args.bParam1 = true;	
				m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, args);
			}
		}

		/// <summary>
		/// 取得した設定値以降の局に初期値の代入を行う
		/// </summary>
		/// <param name="iLoadRecordCount">取得した設定値の件数</param>
		private void SetDefaultDataForStaInherentSetting(int iLoadRecordCount)
		{
			// Used only on station-inherent screens, where the grid is sized to MaxStationCount
			// rather than to the loaded list.
			if (NetCCompositionCompareKind.IsStationInherentSetting(ModuleFuncKindValue, CategoryID))
			{
				for (int iCount = iLoadRecordCount; iCount < m_stEditValue.Count; ++iCount)
				{
					// Column 0 gets the 1-based row number, and pairing gets its default. The
					// other cells keep the empty strings from SetEditValueDefaultData.
					m_stEditValue[iCount].szEditValue[0] = (iCount + 1).ToString();
					m_stEditValue[iCount].szEditValue[NCCIndexPairingSet] = m_szDefaultValue[NCCIndexPairingSet];
				}
			}
		}

		/// <summary>
		/// 局間情報固定設定画面用(RnCPU)
		/// チェック対象のグループの度合い計測用ポイント数を取得する
		/// </summary>
		/// <param name="iStaIndex">局のインデックス</param>
		/// <param name="iCheckGroup">[入力として] チェック対象グループ(NetCCompositionCalcData.hで定義)</param>
		/// <param name="bIsEmpty">計測用ポイント列が空欄かどうか</param>
		/// <param name="uiTotalPoint">ポイント数</param>
		/// <returns>ポイント数の取得が成功したか</returns>
		private bool GetPointRefNetCComposition(int iStaIndex, int iCheckGroup, out bool bIsEmpty, out uint uiTotalPoint)
		{
			// Outputs: bIsEmpty is true when the reference group is not fully filled. uiTotalPoint
			// holds the parsed point count otherwise.
			int NCCIndexFromPointIdx = -1;
			int NCCIndexFromTopIdx = -1;
			int NCCIndexFromLastIdx = -1;
			int NCCIndexToPointIdx = -1;
			int NCCIndexToTopIdx = -1;
			int NCCIndexToLastIdx = -1;
			// Outputs start at 0 and false so every return path leaves them defined.
			uiTotalPoint = 0;
			bIsEmpty = false;

			// 先頭リンクデバイス、ポイント数、最終リンクデバイスのインデックスを取得
			GetAutoCalcDataIndex(iCheckGroup, ref NCCIndexFromPointIdx, ref NCCIndexFromTopIdx, ref NCCIndexFromLastIdx,
											  ref NCCIndexToPointIdx, ref NCCIndexToTopIdx, ref NCCIndexToLastIdx);

			// An empty reference group counts as a successful read, and the caller skips the range
			// check.
			if ((string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromPointIdx]) ||
				 string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromTopIdx]) ||
				 string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromLastIdx])))
			{
				bIsEmpty = true;
				return true;
			}
			
			// Uint化
			if (!uint.TryParse(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromPointIdx], out uiTotalPoint))
			{
				// A point count that does not parse fails the whole range check.
				return false;
			}
			return true;
		}

		/// <summary>
		/// 局間情報固定設定画面用(RnCPU)
		/// チェック対象のグループの度合い計測用ポイント数を取得する
		/// </summary>
		/// <param name="iStaIndex">局のインデックス</param>
		/// <param name="iCheckGroup">[入力として] チェック対象グループ(NetCCompositionCalcData.hで定義)</param>
		/// <param name="iErrPointCol">エラー時に渡すポイント数列</param>
		/// <param name="iErrLastCol">エラー時に渡す最終リンクデバイス列</param>
		/// <param name="uiSettingPoint">ポイント数(空欄の場合は0)</param>
		/// <returns>ポイント数の取得が成功したか</returns>
		private bool GetPointSetting(int iStaIndex, int iCheckGroup, ref int iErrPointCol, ref int iErrLastCol, out uint uiSettingPoint)
		{
			int NCCIndexFromPointIdx = -1;
			int NCCIndexFromTopIdx = -1;
			int NCCIndexFromLastIdx = -1;
			int NCCIndexToPointIdx = -1;
			int NCCIndexToTopIdx = -1;
			int NCCIndexToLastIdx = -1;
			// An empty point count gives 0 and counts as success.
			uiSettingPoint = 0;

			// 先頭リンクデバイス、ポイント数、最終リンクデバイスのインデックスを取得
			GetAutoCalcDataIndex(iCheckGroup, ref NCCIndexFromPointIdx, ref NCCIndexFromTopIdx, ref NCCIndexFromLastIdx,
											  ref NCCIndexToPointIdx, ref NCCIndexToTopIdx, ref NCCIndexToLastIdx);
			// Only the point cell is checked for emptiness here, not top or last.
			if (!string.IsNullOrEmpty(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromPointIdx]))
			{
				// Uint化
				if (!uint.TryParse(m_stEditValue[iStaIndex].szEditValue[NCCIndexFromPointIdx], out uiSettingPoint))
				{
					return false;
				}
				// エラー列に使う可能性のある値を入力しておく
				if ((-1 == iErrPointCol) ||
					(-1 == iErrLastCol))
				{
					// Only the first source group with a point value sets the error columns, since
					// later calls see them already filled.
					iErrPointCol = NCCIndexFromPointIdx;
					iErrLastCol = NCCIndexFromLastIdx;
				}
			}
			
			return true;
		}

		/// <summary>
		/// 初期化処理 CCIEC向け
		/// </summary>
		private bool InitializeItem_CCIEC()
		{
			// 局番を取得する
			m_EventTransferInstance.SetNotify(m_EntityAccessor.ConnectElementID, 5007, 
												new EventFuncParamArgs(this.UpdateStationNo));

			// The notify for node 5007 is registered before the read, so a change arriving during
			// initialization still reaches UpdateStationNo.
			uint dwRet = m_EntityAccessor.GetEditingValue_UInteger(5007, ref m_dwStationNo);
			if (0 != dwRet)
			{
				// エラーだったら処理終了
				return false;
			}

			// 記憶している項目情報
			List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

			// The stored list decides the row count. Its order maps entry i to row i, numbered
			// i+1.
			dwRet = m_EntityAccessor.GetEditingValue_NetCComposition(NodeID, ref stParamNetCCompositionList);
			if (0 != dwRet)
			{
				// エラーだったら処理終了
				return false;
			}

			// I/Oマスター局の値を取得
			LoadIOMasterSetting();
			// LoadIOMasterSetting must run before this, because the parsed master numbers mark
			// which row's master cell shows the ON text.
			uint dwMaster1Sta = 0;
			uint dwMaster2Sta = 0;
			uint.TryParse(m_szLXLY1IOMaster, out dwMaster1Sta);
			uint.TryParse(m_szLXLY2IOMaster, out dwMaster2Sta);

			// 局内容を生成
			string szRecData = "";
			// Rebuilding the grid drops all earlier rows and edits before the stored list is
			// copied in.
			SetEditValueDefaultData(stParamNetCCompositionList.Count);

			// 自局から局の番号を取得する
			uint dwMyStationNo = 0;
			dwRet = m_EntityAccessor.GetEditingValue_UInteger(m_dwStaNoNodeID, ref dwMyStationNo);

			if (0 != dwRet)
			{
				return false;
			}
			// MyStaNo must be set before UpdateStaKindCol labels rows as own or other.
			MyStaNo = dwMyStationNo;

			// 局種別を更新
			UpdateStaKindCol();

			// 更新処理
			for (int iNum = 0; iNum < stParamNetCCompositionList.Count; iNum++)
			{
				// 先頭局情報
				m_stEditValue[iNum].szEditValue[NCCIndexStationNo] = (iNum + 1).ToString();
				// 予約局
				InitializeReserveStation(iNum, stParamNetCCompositionList);
				// ペアリング設定
				InitializePairing(iNum, stParamNetCCompositionList);
				// シェアグループ
				if (0 == stParamNetCCompositionList[iNum].dwShareGroup)
				{
					// A stored share group of 0 shows as empty, matching SetValue's storage of 0
					// as empty text.
					szRecData = "";
				}
				else
				{
					szRecData = stParamNetCCompositionList[iNum].dwShareGroup.ToString();
				}
				m_stEditValue[iNum].szEditValue[NCCIndexShareGroup] = szRecData;
				//  I/OマスターSt
				InitializeIOMaster(iNum, dwMaster1Sta, dwMaster2Sta);
				// LB1/LW1
				InitializeLBLW1(iNum, stParamNetCCompositionList);
				// LB2/LW2
				InitializeLBLW2(iNum, stParamNetCCompositionList);
				// LX/LY-1
				InitializeLXLY1(iNum, stParamNetCCompositionList);
				// LX/LY-2
				InitializeLXLY2(iNum, stParamNetCCompositionList);
			}

			return true;
		}

		/// <summary>
		/// 初期化処理 MNET/H
		/// </summary>
		private bool InitializeItem_MNETH()
		{
			// Same order as the CCIEC initializer, without the share group column.
			uint dwRet = 0;

			// 局番を取得する
			m_EventTransferInstance.SetNotify(m_EntityAccessor.ConnectElementID, 5007,
												new EventFuncParamArgs(this.UpdateStationNo));

			// A read failure returns false before any grid change, so the previous grid stays.
			dwRet = m_EntityAccessor.GetEditingValue_UInteger(5007, ref m_dwStationNo);
			if (0 != dwRet)
			{
				// エラーだったら処理終了
				return false;
			}

			// 記憶している項目情報
			List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

			dwRet = m_EntityAccessor.GetEditingValue_NetCComposition(NodeID, ref stParamNetCCompositionList);
			if (0 != dwRet)
			{
				// エラーだったら処理終了
				return false;
			}

			// I/Oマスター局の値を取得
			LoadIOMasterSetting();
			uint dwMaster1Sta = 0;
			uint dwMaster2Sta = 0;
			uint.TryParse(m_szLXLY1IOMaster, out dwMaster1Sta);
			uint.TryParse(m_szLXLY2IOMaster, out dwMaster2Sta);

			// 局内容を生成
			SetEditValueDefaultData(stParamNetCCompositionList.Count);

			// 自局から局の番号を取得する
			uint dwMyStationNo = 0;
			// The own-station number comes from m_dwStaNoNodeID, a different node from 5007.
			dwRet = m_EntityAccessor.GetEditingValue_UInteger(m_dwStaNoNodeID, ref dwMyStationNo);

			if (0 != dwRet)
			{
				return false;
			}
			// UpdateStaKindCol labels MNET/H rows with the own/other texts.
			MyStaNo = dwMyStationNo;

			// 局種別を更新
			UpdateStaKindCol();

			// 更新処理
			for (int iNum = 0; iNum < stParamNetCCompositionList.Count; iNum++)
			{
				// 先頭局情報
				m_stEditValue[iNum].szEditValue[NCCIndexStationNo] = (iNum + 1).ToString();
				// 予約局
				InitializeReserveStation(iNum, stParamNetCCompositionList);
				// ペアリング設定
				InitializePairing(iNum, stParamNetCCompositionList);
				//  I/OマスターSt
				InitializeIOMaster(iNum, dwMaster1Sta, dwMaster2Sta);
				// LB1/LW1
				InitializeLBLW1(iNum, stParamNetCCompositionList);
				// LB2/LW2
				InitializeLBLW2(iNum, stParamNetCCompositionList);
				// LX/LY-1
				InitializeLXLY1(iNum, stParamNetCCompositionList);
				// LX/LY-2
				InitializeLXLY2(iNum, stParamNetCCompositionList);
			}

			return true;
		}

		/// <summary>
		/// 初期化処理 MNET10
		/// </summary>
		private bool InitializeItem_MNET10()
		{
			// Same as the MNET/H initializer, except that LB2/LW2 are not loaded, so those cells
			// stay empty.
			uint dwRet = 0;

			// 局番を取得する
			m_EventTransferInstance.SetNotify(m_EntityAccessor.ConnectElementID, 5007,
												new EventFuncParamArgs(this.UpdateStationNo));

			dwRet = m_EntityAccessor.GetEditingValue_UInteger(5007, ref m_dwStationNo);
			if (0 != dwRet)
			{
				// エラーだったら処理終了
				return false;
			}

			// 記憶している項目情報
			List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

			dwRet = m_EntityAccessor.GetEditingValue_NetCComposition(NodeID, ref stParamNetCCompositionList);
			if (0 != dwRet)
			{
				// エラーだったら処理終了
				return false;
			}

			// I/Oマスター局の値を取得
			LoadIOMasterSetting();
			uint dwMaster1Sta = 0;
			uint dwMaster2Sta = 0;
			uint.TryParse(m_szLXLY1IOMaster, out dwMaster1Sta);
			uint.TryParse(m_szLXLY2IOMaster, out dwMaster2Sta);

			// 局内容を生成
			SetEditValueDefaultData(stParamNetCCompositionList.Count);

			// 自局から局の番号を取得する
			uint dwMyStationNo = 0;
			dwRet = m_EntityAccessor.GetEditingValue_UInteger(m_dwStaNoNodeID, ref dwMyStationNo);

			if (0 != dwRet)
			{
				return false;
			}
			MyStaNo = dwMyStationNo;

			// 局種別を更新
			UpdateStaKindCol();

			// 更新処理
			for (int iNum = 0; iNum < stParamNetCCompositionList.Count; iNum++)
			{
				// 先頭局情報
				m_stEditValue[iNum].szEditValue[NCCIndexStationNo] = (iNum + 1).ToString();
				// 予約局
				InitializeReserveStation(iNum, stParamNetCCompositionList);
				// ペアリング設定
				InitializePairing(iNum, stParamNetCCompositionList);
				//  I/OマスターSt
				InitializeIOMaster(iNum, dwMaster1Sta, dwMaster2Sta);
				// LB1/LW1
				InitializeLBLW1(iNum, stParamNetCCompositionList);
				// LX/LY-1
				InitializeLXLY1(iNum, stParamNetCCompositionList);
				// LX/LY-2
				InitializeLXLY2(iNum, stParamNetCCompositionList);
			}

			return true;
		}

		/// <summary>
		/// 初期化処理 MNET/H(Remote)
		/// </summary>
		private bool InitializeItem_MNETHRemote()
		{
			// Remote units read neither a station number nor I/O master settings. Their rows get
			// the remote label, reserve station, link areas and LX/LY-1 only.
			uint dwRet = 0;

			// 記憶している項目情報
			List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

			// A read failure returns false before any grid change.
			dwRet = m_EntityAccessor.GetEditingValue_NetCComposition(NodeID, ref stParamNetCCompositionList);
			if (0 != dwRet)
			{
				// エラーだったら処理終了
				return false;
			}

			// 局内容を生成
			SetEditValueDefaultData(stParamNetCCompositionList.Count);

			// 自局から局の番号は不要
			MyStaNo = 0;
			// With MyStaNo 0, UpdateStaKindCol gives every row the remote-station label.
			UpdateStaKindCol();

			// 更新処理
			for (int iNum = 0; iNum < stParamNetCCompositionList.Count; iNum++)
			{
				// 先頭局情報
				m_stEditValue[iNum].szEditValue[NCCIndexStationNo] = (iNum + 1).ToString();
				// 予約局
				InitializeReserveStation(iNum, stParamNetCCompositionList);
				// B一括
				InitializeBB(iNum, stParamNetCCompositionList);
				// W一括
				InitializeWW(iNum, stParamNetCCompositionList);
				// LX/LY-1
				InitializeLXLY1(iNum, stParamNetCCompositionList);
			}

			return true;
		}

		/// <summary>
		/// 初期化処理 局情報固定設定画面用
		/// </summary>
		private bool InitializeItem_StaInherentSet()
		{
			// The grid is built with MaxStationCount rows whatever the stored count, so the user
			// can add stations up to that limit.
			uint dwRet = 0;

			// 記憶している項目情報
			List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

			// Only the LB/LW areas and station numbers are loaded for stored rows.
			// SetDefaultDataForStaInherentSetting then numbers the remaining rows.
			dwRet = m_EntityAccessor.GetEditingValue_NetCComposition(NodeID, ref stParamNetCCompositionList);
			if (0 != dwRet)
			{
				// エラーだったら処理終了
				return false;
			}

			// 局固定情報設定画面用は局数を表示設定できるようにMaxステーションカウントで項目を開始
			SetEditValueDefaultData((int)MaxStationCount);

			// 局固定情報設定画面
			MyStaNo = 0;

			// 更新処理
			for (int iNum = 0; iNum < stParamNetCCompositionList.Count; iNum++)
			{
				// 先頭局情報
				m_stEditValue[iNum].szEditValue[NCCIndexStationNo] = (iNum + 1).ToString();
				// LB1/LW1
				InitializeLBLW1(iNum, stParamNetCCompositionList);
				// LB2/LW2
				InitializeLBLW2(iNum, stParamNetCCompositionList);
			}
			// 局固定情報設定画面用は行追加を可能とするので引いてきたデータ以外は初期化する
			SetDefaultDataForStaInherentSetting(stParamNetCCompositionList.Count);

			return true;
		}

		/// <summary>
		/// 予約局初期化処理
		/// </summary>
		/// <param name="staIndex">サーバーから引っ張ってきた全体の中の局番</param>
		/// <param name="stParamNetCCompositionList">サーバーから引っ張ってきたIF情報</param>
		private void InitializeReserveStation(int staIndex, List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList)
		{
			// 予約局設定は未対象・対象
			string szData = "";
			// A stored 0 shows the OFF text and any other value shows ON. The conversion back maps
			// combo index 0 to 0 and everything else to 1.
			if (0 == stParamNetCCompositionList[staIndex].dwReserveSt)
			{
				szData = StringResource.Instance.GetString(GXW3StringID.IDS_CMBO_OFF);
			}
			else
			{
				szData = StringResource.Instance.GetString(GXW3StringID.IDS_CMBO_ON);
			}
			m_stEditValue[staIndex].szEditValue[NCCIndexRsvStSet] = szData;
		}

		/// <summary>
		/// ペアリング初期化処理
		/// </summary>
		/// <param name="staIndex">サーバーから引っ張ってきた全体の中の局番</param>
		/// <param name="stParamNetCCompositionList">サーバーから引っ張ってきたIF情報</param>
		private void InitializePairing(int staIndex, List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList)
		{
			//  ペアリング設定
			string szData = string.Empty;
			// 値が一致するものがみつからない場合は空欄
			int iArrayNo = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
				{ return (stParamNetCCompositionList[staIndex].dwPairing == stComboInfo.dwItemID); }
			);
			// An ID with no entry in the pairing combo list leaves the cell empty.
			if (-1 != iArrayNo)
			{
				szData = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo[iArrayNo].szItemName;
			}
			m_stEditValue[staIndex].szEditValue[NCCIndexPairingSet] = szData;
		}

		/// <summary>
		/// I/OマスターSt初期化処理
		/// </summary>
		/// <param name="staIndex">サーバーから引っ張ってきた全体の中の局番</param>
		/// <param name="dwIOMaster1Sta">LX/LY-1割り付け局設定値 == 局番</param>
		/// <param name="dwIOMaster2Sta">LX/LY-2割り付け局設定値 == 局番</param>
		private void InitializeIOMaster(int staIndex, uint dwIOMaster1Sta, uint dwIOMaster2Sta)
		{
			// IOマスター局と自分の局番が一致するなら設定
			if ((0 != dwIOMaster1Sta) &&
				((dwIOMaster1Sta - 1) == staIndex))
			{
				// The master number is 1-based. A master of 3 marks row index 2, and 0 marks no
				// row.
				m_stEditValue[staIndex].szEditValue[NCCIndexLXLY1IOMaster] = StringResource.Instance.GetString(GXW3StringID.IDS_CMBO_IOMASTER_ON);
			}
			else
			{
				m_stEditValue[staIndex].szEditValue[NCCIndexLXLY1IOMaster] = StringResource.Instance.GetString(GXW3StringID.IDS_CMBO_OFF);
			}

			// IOマスター局と自分の局番が一致するなら設定
			if ((0 != dwIOMaster2Sta) &&
				((dwIOMaster2Sta - 1) == staIndex))
			{
				// Same rule for LX/LY-2, applied on its own, so one row can be master for both.
				m_stEditValue[staIndex].szEditValue[NCCIndexLXLY2IOMaster] = StringResource.Instance.GetString(GXW3StringID.IDS_CMBO_IOMASTER_ON);
			}
			else
			{
				m_stEditValue[staIndex].szEditValue[NCCIndexLXLY2IOMaster] = StringResource.Instance.GetString(GXW3StringID.IDS_CMBO_OFF);
			}
		}

		/// <summary>
		/// LB1/LW1初期化処理
		/// </summary>
		/// <param name="staIndex">サーバーから引っ張ってきた全体の中の局番</param>
		/// <param name="stParamNetCCompositionList">サーバーから引っ張ってきたIF情報</param>
		private void InitializeLBLW1(int staIndex, List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList)
		{
			// The point and address outputs are reused for LB1 and LW1, which is safe because each
			// call overwrites both.
			string szPoint	= string.Empty;
			string szAddress= string.Empty;

			// LB1(フォーマットを合わせる)
			ChangeDspTypeStringLB(
				stParamNetCCompositionList[staIndex].dwLB1Point, 
				stParamNetCCompositionList[staIndex].dwLB1Address, 
				StrFormatLB1Top, 
				ref szPoint, ref szAddress);
			m_stEditValue[staIndex].szEditValue[NCCIndexLB1Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLB1Top] = szAddress;
			// Each area's other cells are recomputed from the loaded top address in the fixed mode
			// UpdateInitialCalcData uses.
			UpdateInitialCalcData(staIndex, NCCIndexLB1Top, szAddress);

			// LW1
			ChangeDspTypeStringLW(
				stParamNetCCompositionList[staIndex].dwLW1Point, 
				stParamNetCCompositionList[staIndex].dwLW1Address, 
				StrFormatLW1Top, 
				ref szPoint, ref szAddress);
			m_stEditValue[staIndex].szEditValue[NCCIndexLW1Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLW1Top] = szAddress;
			UpdateInitialCalcData(staIndex, NCCIndexLW1Top, szAddress);
		}

		/// <summary>
		/// LB2/LW2初期化処理
		/// </summary>
		/// <param name="staIndex">サーバーから引っ張ってきた全体の中の局番</param>
		/// <param name="stParamNetCCompositionList">サーバーから引っ張ってきたIF情報</param>
		private void InitializeLBLW2(int staIndex, List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList)
		{
			// Same steps as LB1/LW1 for the second pair of areas.
			string szPoint	= string.Empty;
			string szAddress= string.Empty;

			// LB2(フォーマットを合わせる)
			ChangeDspTypeStringLB(
				stParamNetCCompositionList[staIndex].dwLB2Point, 
				stParamNetCCompositionList[staIndex].dwLB2Address, 
				StrFormatLB2Top, 
				ref szPoint, ref szAddress);
			m_stEditValue[staIndex].szEditValue[NCCIndexLB2Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLB2Top] = szAddress;
			UpdateInitialCalcData(staIndex, NCCIndexLB2Top, szAddress);

			// LW2
			ChangeDspTypeStringLW(
				stParamNetCCompositionList[staIndex].dwLW2Point, 
				stParamNetCCompositionList[staIndex].dwLW2Address, 
				StrFormatLW2Top, 
				ref szPoint, ref szAddress);
			m_stEditValue[staIndex].szEditValue[NCCIndexLW2Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLW2Top] = szAddress;
			UpdateInitialCalcData(staIndex, NCCIndexLW2Top, szAddress);
		}

		/// <summary>
		/// LBB初期化処理
		/// </summary>
		/// <param name="staIndex">サーバーから引っ張ってきた全体の中の局番</param>
		/// <param name="stParamNetCCompositionList">サーバーから引っ張ってきたIF情報</param>
		private void InitializeBB(int staIndex, List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList)
		{
			// Stored LB1 fills the LB1 columns and stored LB2 fills the LW1 columns.
			// ConvertMNETHRemote_StringToCode reads LW1 columns back into the LB2 fields.
			string szPoint	= string.Empty;
			string szAddress= string.Empty;

			// LB1(フォーマットを合わせる)
			ChangeDspTypeStringLB(
				stParamNetCCompositionList[staIndex].dwLB1Point, 
				stParamNetCCompositionList[staIndex].dwLB1Address, 
				StrFormatLB1Top, 
				ref szPoint, ref szAddress);
			m_stEditValue[staIndex].szEditValue[NCCIndexLB1Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLB1Top] = szAddress;
			UpdateInitialCalcData(staIndex, NCCIndexLB1Top, szAddress);

			// LB2(フォーマットを合わせる)
			ChangeDspTypeStringLB(
				stParamNetCCompositionList[staIndex].dwLB2Point, 
				stParamNetCCompositionList[staIndex].dwLB2Address, 
				StrFormatLW1Top, 
				ref szPoint, ref szAddress);
			// The LB2 data uses the bit-area empty marker, 0xFFFF, even though it is placed in the
			// LW1 columns.
			m_stEditValue[staIndex].szEditValue[NCCIndexLW1Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLW1Top] = szAddress;
			UpdateInitialCalcData(staIndex, NCCIndexLW1Top, szAddress);
		}

		/// <summary>
		/// LWW初期化処理
		/// </summary>
		/// <param name="staIndex">サーバーから引っ張ってきた全体の中の局番</param>
		/// <param name="stParamNetCCompositionList">サーバーから引っ張ってきたIF情報</param>
		private void InitializeWW(int staIndex, List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList)
		{
			// Stored LW1 fills the LB2 columns and stored LW2 fills the LW2 columns. The Remote
			// conversion reads the LB2 columns back into the LW1 fields.
			string szPoint	= string.Empty;
			string szAddress= string.Empty;

			// LW1(フォーマットを合わせる)
			ChangeDspTypeStringLW(
				stParamNetCCompositionList[staIndex].dwLW1Point,
				stParamNetCCompositionList[staIndex].dwLW1Address,
				StrFormatLB2Top,
				ref szPoint, ref szAddress);
			// The LW1 data uses the word-area empty marker while it sits in the LB2 columns.
			m_stEditValue[staIndex].szEditValue[NCCIndexLB2Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLB2Top] = szAddress;
			UpdateInitialCalcData(staIndex, NCCIndexLB2Top, szAddress);

			// LW2(フォーマットを合わせる)
			ChangeDspTypeStringLW(
				stParamNetCCompositionList[staIndex].dwLW2Point, 
				stParamNetCCompositionList[staIndex].dwLW2Address, 
				StrFormatLW2Top, 
				ref szPoint, ref szAddress);
			m_stEditValue[staIndex].szEditValue[NCCIndexLW2Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLW2Top] = szAddress;
			UpdateInitialCalcData(staIndex, NCCIndexLW2Top, szAddress);
		}

		/// <summary>
		/// LX/LY-1初期化処理
		/// </summary>
		/// <param name="staIndex">サーバーから引っ張ってきた全体の中の局番</param>
		/// <param name="stParamNetCCompositionList">サーバーから引っ張ってきたIF情報</param>
		private void InitializeLXLY1(int staIndex, List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList)
		{
			// One stored point count fills both point columns of each direction. The master-side
			// and local-side addresses fill the two top columns.
			string szPoint	= string.Empty;
			string szAddress= string.Empty;
			string szAddress2= string.Empty;

			// Master→Local用LY1(フォーマットを合わせる)
			ChangeDspTypeStringLXLY(
				stParamNetCCompositionList[staIndex].dwLX1Point, 
				stParamNetCCompositionList[staIndex].dwMasterSndLY1Address, 
				stParamNetCCompositionList[staIndex].dwLocalLX1Address, 
				StrFormatMtoLLY1Top, StrFormatMtoLLX1Top,
				ref szPoint, ref szAddress, ref szAddress2);
			m_stEditValue[staIndex].szEditValue[NCCIndexMtoL_LY1Top] = szAddress;
			m_stEditValue[staIndex].szEditValue[NCCIndexMtoL_LX1Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexMtoL_LX1Top] = szAddress2;
			// The LY and LX point columns of a direction always load equal. The conversion back
			// reads only one of them.
			m_stEditValue[staIndex].szEditValue[NCCIndexMtoL_LY1Point] = szPoint;
			// Recalculation starts from the master-side top, so last columns are derived for that
			// group.
			UpdateInitialCalcData(staIndex, NCCIndexMtoL_LY1Top, szAddress);

			// Local→Master用LX1
			ChangeDspTypeStringLXLY(
				stParamNetCCompositionList[staIndex].dwLocalLY1Point, 
				stParamNetCCompositionList[staIndex].dwMasterRcvLX1Address,
				stParamNetCCompositionList[staIndex].dwLocalLY1Address, 
				StrFormatLtoMLX1Top, StrFormatLtoMLY1Top,
				ref szPoint, ref szAddress, ref szAddress2);
			m_stEditValue[staIndex].szEditValue[NCCIndexLtoM_LX1Top] = szAddress;
			m_stEditValue[staIndex].szEditValue[NCCIndexLtoM_LY1Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLtoM_LY1Top] = szAddress2;
			m_stEditValue[staIndex].szEditValue[NCCIndexLtoM_LX1Point] = szPoint;
			UpdateInitialCalcData(staIndex, NCCIndexLtoM_LX1Top, szAddress);
		}

		/// <summary>
		/// LX/LY-2初期化処理
		/// </summary>
		/// <param name="staIndex">サーバーから引っ張ってきた全体の中の局番</param>
		/// <param name="stParamNetCCompositionList">サーバーから引っ張ってきたIF情報</param>
		private void InitializeLXLY2(int staIndex, List<ST_PARAM_NETCCOMPOSITION> stParamNetCCompositionList)
		{
			// Same layout as LX/LY-1, for the second LX/LY set.
			string szPoint	= string.Empty;
			string szAddress= string.Empty;
			string szAddress2 = string.Empty;

			// Master→Local用LY2(フォーマットを合わせる)
			ChangeDspTypeStringLXLY(
				stParamNetCCompositionList[staIndex].dwLX2Point, 
				stParamNetCCompositionList[staIndex].dwMasterSndLY2Address, 
				stParamNetCCompositionList[staIndex].dwLocalLX2Address, 
				StrFormatMtoLLY2Top, StrFormatMtoLLX2Top,
				ref szPoint, ref szAddress, ref szAddress2);
			m_stEditValue[staIndex].szEditValue[NCCIndexMtoL_LY2Top] = szAddress;
			m_stEditValue[staIndex].szEditValue[NCCIndexMtoL_LX2Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexMtoL_LX2Top] = szAddress2;
			m_stEditValue[staIndex].szEditValue[NCCIndexMtoL_LY2Point] = szPoint;
			UpdateInitialCalcData(staIndex, NCCIndexMtoL_LY2Top, szAddress);

			// Local→Master用LX2(フォーマットを合わせる)
			ChangeDspTypeStringLXLY(
				stParamNetCCompositionList[staIndex].dwLocalLY2Point, 
				stParamNetCCompositionList[staIndex].dwMasterRcvLX2Address, 
				stParamNetCCompositionList[staIndex].dwLocalLY2Address, 
				StrFormatLtoMLX2Top, StrFormatLtoMLY2Top, 
				ref szPoint, ref szAddress, ref szAddress2);
			m_stEditValue[staIndex].szEditValue[NCCIndexLtoM_LX2Top] = szAddress;
			m_stEditValue[staIndex].szEditValue[NCCIndexLtoM_LY2Point] = szPoint;
			m_stEditValue[staIndex].szEditValue[NCCIndexLtoM_LY2Top] = szAddress2;
			m_stEditValue[staIndex].szEditValue[NCCIndexLtoM_LX2Point] = szPoint;
			UpdateInitialCalcData(staIndex, NCCIndexLtoM_LX2Top, szAddress);
		}

		/// <summary>
		/// 文字→数値変換処理 !! CCIEC向け
		/// </summary>
		/// <param name="stEditData">入力データ</param>
		/// <param name="stSetData">出力データ</param>
		private void ConvertCCIEC_StringToCode(ST_NETCCOMPOSITION_EDIT_VALUE stEditData,
										ref ST_PARAM_NETCCOMPOSITION stSetData)
		{
			// Parse failures leave dwData at 0, because TryParse writes 0 on failure.
			uint dwData;
			uint dwDataLocalLX1LY2 = 0;

			// 局
			uint.TryParse(stEditData.szEditValue[NCCIndexStationNo], out dwData);
			stSetData.dwStNo = dwData;

			// リンク側転送設定LB1
			uint.TryParse(stEditData.szEditValue[NCCIndexLB1Point], out dwData);
			stSetData.dwLB1Point = dwData;
			// A point count of 0, empty text included, stores the 0xFFFF marker as the address.
			// This reverses the empty display produced by ChangeDspTypeStringLB.
			if (0 == stSetData.dwLB1Point)
			{
				dwData = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLB1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLB1Address = dwData;
			// リンク側転送設定LW1
			uint.TryParse(stEditData.szEditValue[NCCIndexLW1Point], out dwData);
			stSetData.dwLW1Point = dwData;
			if (0 == stSetData.dwLW1Point)
			{
				// Word areas use the 0xFFFFFFFF marker for the same reason.
				dwData = 0xFFFFFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLW1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLW1Address = dwData;

			// リンク側転送設定LB2
			uint.TryParse(stEditData.szEditValue[NCCIndexLB2Point], out dwData);
			stSetData.dwLB2Point = dwData;
			if (0 == stSetData.dwLB2Point)
			{
				dwData = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLB2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLB2Address = dwData;
			// リンク側転送設定LW2
			uint.TryParse(stEditData.szEditValue[NCCIndexLW2Point], out dwData);
			stSetData.dwLW2Point = dwData;
			if (0 == stSetData.dwLW2Point)
			{
				dwData = 0xFFFFFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLW2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLW2Address = dwData;

			// Master→Local用LX1
			uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX1Point], out dwData);
			stSetData.dwLX1Point = dwData;
			if (0 == stSetData.dwLX1Point)
			{
				// With point 0, both the master-side and local-side addresses get the 0xFFFF
				// marker. A nonzero point parses both top columns as hex.
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LY1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX1Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Master→Local用LY1
			stSetData.dwMasterSndLY1Address = dwData;
			// Master→Local用LX1
			stSetData.dwLocalLX1Address = dwDataLocalLX1LY2;

			// Local→Master用LY1
			uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY1Point], out dwData);
			stSetData.dwLocalLY1Point = dwData;
			if (0 == stSetData.dwLocalLY1Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LX1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY1Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Local→Master用LX1
			stSetData.dwMasterRcvLX1Address = dwData;
			// Local→Master用LY1
			stSetData.dwLocalLY1Address = dwDataLocalLX1LY2;

			// Master→Local用LX2
			uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX2Point], out dwData);
			stSetData.dwLX2Point = dwData;
			if (0 == stSetData.dwLX2Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LY2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX2Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Master→Local用LY2
			stSetData.dwMasterSndLY2Address = dwData;
			// Master→Local用LX2
			stSetData.dwLocalLX2Address = dwDataLocalLX1LY2;

			// Local→Master用LY2
			uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY2Point], out dwData);
			stSetData.dwLocalLY2Point = dwData;
			if (0 == stSetData.dwLocalLY2Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LX2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY2Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}

			// Local→Master用LX2
			stSetData.dwMasterRcvLX2Address = dwData;
			// Local→Master用LY2
			stSetData.dwLocalLY2Address = dwDataLocalLX1LY2;

			//　予約局
			List<ST_PARAM_WNDINFO_COMBO> stComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
			GetComboBoxInfo(NCCIndexRsvStSet, ref stComboInfo);
			int iArrayNo = stComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
												{ return (stEditData.szEditValue[NCCIndexRsvStSet] == stComboInfo_.szItemName); } );
			// Reserve station is 0 only for combo index 0. Any other text, including text not in
			// the list, gives 1.
			if((-1 != iArrayNo) &&
				(iArrayNo == 0))
			{
				// 未設定
				stSetData.dwReserveSt = 0;
			}
			else
			{
				stSetData.dwReserveSt = 1;
			}

			//  ペアリング設定
			int iArrayNo1 = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
					{ return (stEditData.szEditValue[NCCIndexPairingSet] == stComboInfo_.szItemName); }
			);
			// Unmatched pairing text leaves dwPairing as the record was constructed.
			if (-1 != iArrayNo1)
			{
				stSetData.dwPairing = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo[iArrayNo1].dwItemID;
			}

			// シェアグループ
			uint.TryParse(stEditData.szEditValue[NCCIndexShareGroup], out dwData);
			// An empty share group is stored as 0, which reloads as empty.
			stSetData.dwShareGroup = dwData;
		}

		/// <summary>
		/// 文字→数値変換処理 !! MNET/H向け
		/// </summary>
		/// <param name="stEditData">入力データ</param>
		/// <param name="stSetData">出力データ</param>
		private void ConvertMNETH_StringToCode(ST_NETCCOMPOSITION_EDIT_VALUE stEditData, 
										ref ST_PARAM_NETCCOMPOSITION stSetData)
		{
			// Same conversion as CCIEC without the share group field.
			uint dwData;
			uint dwDataLocalLX1LY2 = 0;

			// 局
			uint.TryParse(stEditData.szEditValue[NCCIndexStationNo], out dwData);
			stSetData.dwStNo = dwData;

			// リンク側転送設定LB1
			uint.TryParse(stEditData.szEditValue[NCCIndexLB1Point], out dwData);
			stSetData.dwLB1Point = dwData;
			if (0 == stSetData.dwLB1Point)
			{
				dwData = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLB1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLB1Address = dwData;
			// リンク側転送設定LW1
			uint.TryParse(stEditData.szEditValue[NCCIndexLW1Point], out dwData);
			stSetData.dwLW1Point = dwData;
			if (0 == stSetData.dwLW1Point)
			{
				dwData = 0xFFFFFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLW1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLW1Address = dwData;

			// リンク側転送設定LB2
			uint.TryParse(stEditData.szEditValue[NCCIndexLB2Point], out dwData);
			stSetData.dwLB2Point = dwData;
			if (0 == stSetData.dwLB2Point)
			{
				dwData = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLB2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLB2Address = dwData;
			// リンク側転送設定LW2
			uint.TryParse(stEditData.szEditValue[NCCIndexLW2Point], out dwData);
			stSetData.dwLW2Point = dwData;
			if (0 == stSetData.dwLW2Point)
			{
				dwData = 0xFFFFFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLW2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLW2Address = dwData;

			// Master→Local用LX1
			uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX1Point], out dwData);
			stSetData.dwLX1Point = dwData;
			if (0 == stSetData.dwLX1Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LY1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX1Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Master→Local用LY1
			stSetData.dwMasterSndLY1Address = dwData;
			// Master→Local用LX1
			stSetData.dwLocalLX1Address = dwDataLocalLX1LY2;

			// Local→Master用LY1
			uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY1Point], out dwData);
			stSetData.dwLocalLY1Point = dwData;
			if (0 == stSetData.dwLocalLY1Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LX1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY1Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Local→Master用LX1
			stSetData.dwMasterRcvLX1Address = dwData;
			// Local→Master用LY1
			stSetData.dwLocalLY1Address = dwDataLocalLX1LY2;

			// Master→Local用LX2
			uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX2Point], out dwData);
			stSetData.dwLX2Point = dwData;
			if (0 == stSetData.dwLX2Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LY2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX2Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Master→Local用LY2
			stSetData.dwMasterSndLY2Address = dwData;
			// Master→Local用LX2
			stSetData.dwLocalLX2Address = dwDataLocalLX1LY2;

			// Local→Master用LY2
			uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY2Point], out dwData);
			stSetData.dwLocalLY2Point = dwData;
			if (0 == stSetData.dwLocalLY2Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LX2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY2Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Local→Master用LX2
			stSetData.dwMasterRcvLX2Address = dwData;
			// Local→Master用LY2
			stSetData.dwLocalLY2Address = dwDataLocalLX1LY2;

			//　予約局
			List<ST_PARAM_WNDINFO_COMBO> stComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
			GetComboBoxInfo(NCCIndexRsvStSet, ref stComboInfo);
			int iArrayNo = stComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
												{ return (stEditData.szEditValue[NCCIndexRsvStSet] == stComboInfo_.szItemName); } );
			if((-1 != iArrayNo) &&
					(iArrayNo == 0))
			{
				// 未設定
				stSetData.dwReserveSt = 0;
			}
			else
			{
				stSetData.dwReserveSt = 1;
			}

			//  ペアリング設定
			int iArrayNo1 = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
					{ return (stEditData.szEditValue[NCCIndexPairingSet] == stComboInfo_.szItemName); }
			);
			if (-1 != iArrayNo1)
			{
				stSetData.dwPairing = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo[iArrayNo1].dwItemID;
			}
		}

		/// <summary>
		/// 文字→数値変換処理 !! MNET/10向け
		/// </summary>
		/// <param name="stEditData">入力データ</param>
		/// <param name="stSetData">出力データ</param>
		private void ConvertMNET10_StringToCode(ST_NETCCOMPOSITION_EDIT_VALUE stEditData, 
										ref ST_PARAM_NETCCOMPOSITION stSetData)
		{
			// Same as MNET/H, but LB2/LW2 are not read, so those fields keep the values of the new
			// record.
			uint dwData;
			uint dwDataLocalLX1LY2 = 0;

			// 局
			uint.TryParse(stEditData.szEditValue[NCCIndexStationNo], out dwData);
			stSetData.dwStNo = dwData;

			// リンク側転送設定LB1
			uint.TryParse(stEditData.szEditValue[NCCIndexLB1Point], out dwData);
			stSetData.dwLB1Point = dwData;
			if (0 == stSetData.dwLB1Point)
			{
				dwData = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLB1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLB1Address = dwData;
			// リンク側転送設定LW1
			uint.TryParse(stEditData.szEditValue[NCCIndexLW1Point], out dwData);
			stSetData.dwLW1Point = dwData;
			if (0 == stSetData.dwLW1Point)
			{
				dwData = 0xFFFFFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLW1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLW1Address = dwData;

			// Master→Local用LX1
			uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX1Point], out dwData);
			stSetData.dwLX1Point = dwData;
			if (0 == stSetData.dwLX1Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LY1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX1Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Master→Local用LY1
			stSetData.dwMasterSndLY1Address = dwData;
			// Master→Local用LX1
			stSetData.dwLocalLX1Address = dwDataLocalLX1LY2;

			// Local→Master用LY1
			uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY1Point], out dwData);
			stSetData.dwLocalLY1Point = dwData;
			if (0 == stSetData.dwLocalLY1Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LX1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY1Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Local→Master用LX1
			stSetData.dwMasterRcvLX1Address = dwData;
			// Local→Master用LY1
			stSetData.dwLocalLY1Address = dwDataLocalLX1LY2;

			// Master→Local用LX2
			uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX2Point], out dwData);
			stSetData.dwLX2Point = dwData;
			if (0 == stSetData.dwLX2Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LY2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX2Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Master→Local用LY2
			stSetData.dwMasterSndLY2Address = dwData;
			// Master→Local用LX2
			stSetData.dwLocalLX2Address = dwDataLocalLX1LY2;

			// Local→Master用LY2
			uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY2Point], out dwData);
			stSetData.dwLocalLY2Point = dwData;
			if (0 == stSetData.dwLocalLY2Point)
			{
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LX2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY2Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}

			// Local→Master用LX2
			stSetData.dwMasterRcvLX2Address = dwData;
			// Local→Master用LY2
			stSetData.dwLocalLY2Address = dwDataLocalLX1LY2;

			//　予約局
			List<ST_PARAM_WNDINFO_COMBO> stComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
			GetComboBoxInfo(NCCIndexRsvStSet, ref stComboInfo);
			int iArrayNo = stComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
												{ return (stEditData.szEditValue[NCCIndexRsvStSet] == stComboInfo_.szItemName); } );
			if((-1 != iArrayNo) &&
					(iArrayNo == 0))
			{
				// 未設定
				stSetData.dwReserveSt = 0;
			}
			else
			{
				stSetData.dwReserveSt = 1;
			}

			//  ペアリング設定
			int iArrayNo1 = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
					{ return (stEditData.szEditValue[NCCIndexPairingSet] == stComboInfo_.szItemName); }
			);
			if (-1 != iArrayNo1)
			{
				stSetData.dwPairing = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo[iArrayNo1].dwItemID;
			}
		}

		/// <summary>
		/// 文字→数値変換処理 !! MNET/H(Remote)向け
		/// </summary>
		/// <param name="stEditData">入力データ</param>
		/// <param name="stSetData">出力データ</param>
		private void ConvertMNETHRemote_StringToCode(ST_NETCCOMPOSITION_EDIT_VALUE stEditData, 
										ref ST_PARAM_NETCCOMPOSITION stSetData)
		{
			// The link fields use the swapped column layout from InitializeBB and InitializeWW, so
			// a load followed by a save round-trips. No pairing field is written.
			uint dwData;
			uint dwDataLocalLX1LY2 = 0;

			// 局
			uint.TryParse(stEditData.szEditValue[NCCIndexStationNo], out dwData);
			stSetData.dwStNo = dwData;

			// リンク側転送設定LB1
			uint.TryParse(stEditData.szEditValue[NCCIndexLB1Point], out dwData);
			stSetData.dwLB1Point = dwData;
			if (0 == stSetData.dwLB1Point)
			{
				// ポイント数0
				dwData = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLB1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLB1Address = dwData;
			// リンク側転送設定LW1
			uint.TryParse(stEditData.szEditValue[NCCIndexLB2Point], out dwData);
			// The LW1 point and address come from the LB2 columns.
			stSetData.dwLW1Point = dwData;
			if (0 == stSetData.dwLW1Point)
			{
				// ポイント数0
				dwData = 0xFFFFFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLB2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLW1Address = dwData;

			// リンク側転送設定LB2
			uint.TryParse(stEditData.szEditValue[NCCIndexLW1Point], out dwData);
			// The LB2 point and address come from the LW1 columns.
			stSetData.dwLB2Point = dwData;
			if (0 == stSetData.dwLB2Point)
			{
				// ポイント数0
				dwData = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLW1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLB2Address = dwData;
			// リンク側転送設定LW2
			uint.TryParse(stEditData.szEditValue[NCCIndexLW2Point], out dwData);
			stSetData.dwLW2Point = dwData;
			if (0 == stSetData.dwLW2Point)
			{
				// ポイント数0
				dwData = 0xFFFFFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLW2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLW2Address = dwData;

			// Master→Local用LX1
			uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX1Point], out dwData);
			stSetData.dwLX1Point = dwData;
			if (0 == stSetData.dwLX1Point)
			{
				// ポイント数0
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LY1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexMtoL_LX1Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Master→Local用LY1
			stSetData.dwMasterSndLY1Address = dwData;
			// Master→Local用LX1
			stSetData.dwLocalLX1Address = dwDataLocalLX1LY2;

			// Local→Master用LY1
			uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY1Point], out dwData);
			stSetData.dwLocalLY1Point = dwData;
			if (0 == stSetData.dwLocalLY1Point)
			{
				// ポイント数0
				dwData = 0xFFFF;
				dwDataLocalLX1LY2 = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LX1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
				uint.TryParse(stEditData.szEditValue[NCCIndexLtoM_LY1Top], System.Globalization.NumberStyles.HexNumber, null, out dwDataLocalLX1LY2);
			}
			// Local→Master用LX1
			stSetData.dwMasterRcvLX1Address = dwData;
			// Local→Master用LY1
			stSetData.dwLocalLY1Address = dwDataLocalLX1LY2;

			//　予約局
			List<ST_PARAM_WNDINFO_COMBO> stComboInfo = new List<ST_PARAM_WNDINFO_COMBO>();
			GetComboBoxInfo(NCCIndexRsvStSet, ref stComboInfo);
			int iArrayNo = stComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
												{ return (stEditData.szEditValue[NCCIndexRsvStSet] == stComboInfo_.szItemName); } );
			if((-1 != iArrayNo) &&
					(iArrayNo == 0))
			{
				// 未設定
				stSetData.dwReserveSt = 0;
			}
			else
			{
				stSetData.dwReserveSt = 1;
			}
		}

		/// <summary>
		/// 文字→数値変換処理 !! 局情報固定情報設定画面用
		/// </summary>
		/// <param name="stEditData">入力データ</param>
		/// <param name="stSetData">出力データ</param>
		private void ConvertStaInherentSet_StringToCode(ST_NETCCOMPOSITION_EDIT_VALUE stEditData,
										ref ST_PARAM_NETCCOMPOSITION stSetData)
		{
			// Only the station number and the four link areas are filled. All other fields keep
			// the values of the new record.
			uint dwData;

			// 局
			uint.TryParse(stEditData.szEditValue[NCCIndexStationNo], out dwData);
			stSetData.dwStNo = dwData;

			// リンク側転送設定LB1
			uint.TryParse(stEditData.szEditValue[NCCIndexLB1Point], out dwData);
			stSetData.dwLB1Point = dwData;
			if (0 == stSetData.dwLB1Point)
			{
				// ポイント数0
				dwData = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLB1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLB1Address = dwData;
			// リンク側転送設定LW1
			uint.TryParse(stEditData.szEditValue[NCCIndexLW1Point], out dwData);
			stSetData.dwLW1Point = dwData;
			if (0 == stSetData.dwLW1Point)
			{
				// ポイント数0
				dwData = 0xFFFFFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLW1Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLW1Address = dwData;

			// リンク側転送設定LB2
			uint.TryParse(stEditData.szEditValue[NCCIndexLB2Point], out dwData);
			stSetData.dwLB2Point = dwData;
			if (0 == stSetData.dwLB2Point)
			{
				// ポイント数0
				dwData = 0xFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLB2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLB2Address = dwData;
			// リンク側転送設定LW2
			uint.TryParse(stEditData.szEditValue[NCCIndexLW2Point], out dwData);
			stSetData.dwLW2Point = dwData;
			if (0 == stSetData.dwLW2Point)
			{
				// ポイント数0
				dwData = 0xFFFFFFFF;
			}
			else
			{
				uint.TryParse(stEditData.szEditValue[NCCIndexLW2Top], System.Globalization.NumberStyles.HexNumber, null, out dwData);
			}
			stSetData.dwLW2Address = dwData;
		}

		/// <summary>
		/// 文字→数値変換処理 !! 局情報参照設定用
		/// </summary>
		/// <param name="stEditData">入力データ</param>
		/// <param name="stSetData">出力データ</param>
		private void ConvertRefNetCComposition_StringToCode(ST_NETCCOMPOSITION_EDIT_VALUE stEditData,
										ref ST_PARAM_NETCCOMPOSITION stSetData)
		{
			//  ペアリング設定
			int iArrayNo1 = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo_)
					{ return (stEditData.szEditValue[NCCIndexPairingSet] == stComboInfo_.szItemName); }
			);
			// Unmatched pairing text leaves dwPairing unchanged. This is the only field the
			// reference-settings save writes.
			if (0 <= iArrayNo1)
			{
				stSetData.dwPairing = m_stWndStructItemInfo.stSetItemData[NCCIndexPairingSet].stItemComboInfo[iArrayNo1].dwItemID;
			}
		}
		#endregion
	}
}
