/*
 * Hosts the editor panel for one high-speed I/O parameter channel on top of
 * ChannelParameterControl, with index constants for its grid tabs, item and group IDs, and
 * localized label strings. The constructor reads a hardware support value that picks one of two
 * comment texts, then sets the label captions. InitializeControl runs the base setup and, for the
 * item ID "21001", subscribes UpdateInterpolateItem to definition-change events. Before a cell is
 * edited, ParameterGrid_BeforeEdit saves a grid row's control-mode and interpolation-target text
 * once per row in m_ControlInfoOld. ParameterGrid_OwnerDraw masks some cell text and draws every
 * cell's borders itself.
 */
using System.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public partial class ParamHighSpeedIODlgPartsCtrl : ChannelParameterControl
	{
		#region Constant
		/// <summary>
		/// Line thickness for every border line drawn in ParameterGrid_OwnerDraw; it is also
		/// subtracted from cell bounds so lines fall inside the cell.
		/// </summary>
		private const int PenWidth = 1;
		/// <summary>
		/// Row 0 is the header row; OwnerDraw gives it the fixed border colour and only looks at
		/// the next row for rows after it.
		/// </summary>
		private const int FirstRowIdx = 0;
		private const int SecondRowIdx = 1;
		private const int ColWidthDef = 0;
		private const int ErrorColWidth = -1;
		/// <summary>
		/// Holds the same value (2) as TableFixCol and InvalidRowStartIdx below, but each is
		/// declared separately.
		/// </summary>
		private const int FixParallelColNum = 2;
		private const int EditorBoderWidth = 4;
		private const int EnStartPosIdx = 0;
		private const int DeviceFirstStringLength = 1;
		private const int NumStartPosIdx = 1;
		/// <summary>廃止された項目ID</summary>
		private const int InvalidItemID = 0;
		private const int ItemIDDef = 0;

		/// <summary>
		/// Rows 0 and 1 hold titles, so data rows begin at 2; RowInvalStartNum further down has the
		/// same value.
		/// </summary>
		private const int InvalidRowStartIdx = 2;		// 無効の行開始(0,1行目はタイトル)
		/// <summary>
		/// Besides indexing the first data column, OwnerDraw also adds this value to a row index to
		/// reach the next row (row + 1).
		/// </summary>
		private const int DataColIndex = 1;					// データカラムのインデックス
		/// <summary>
		/// Column 0 holds the item ID for each row; OwnerDraw reads the next row's user data from
		/// this column.
		/// </summary>
		private const int TitleColIndex = 0;				// タイトルカラムのインデックス
		private const int TitleRowIndex = 1;				// タイトル(共通)行のインデックス
		/// <summary>
		/// TableFixCol counts the item-ID column plus the reference-only column, while GridFixCol
		/// counts only the item-ID column.
		/// </summary>
		private const int TableFixCol = 2;					// 固定カラム数(項目ID+参照のみ)
		private const int GridFixCol = 1;					// 固定カラム数(項目ID)

		/// <summary>
		/// ColIndexMultiNo and ColIndexNo both point at column 1; they are separate names for the
		/// same position on different tabs.
		/// </summary>
		private const int ColIndexMultiNo			= 1;	// 複数マルチ出力用比較演算表No
		private const int ColIndexNo				= 1;	//何番目計測制御演算用比較演算表No
		private const int ColIndexDevice			= 2;	// 機器
		/// <summary>
		/// BeforeEdit saves a row's state when column 4 (this one) or column 3 (ColIndexCtrlMode)
		/// is about to be edited.
		/// </summary>
		private const int ColIndexInterObjAxis		= 4;	// 補間対象軸
		private const int ColIndexOutputData		= 5;	// (出力)比較データ
		private const int ColIndexExtStartSignal	= 17;	// 外部始動信号
		private const int ColIndexInterruptInputSignal	= 20;	// 割込入力信号
		/// <summary>
		/// OwnerDraw compares this value (26) with an item's ItemType, not with a column index;
		/// matching cells have their text shown as asterisks.
		/// </summary>
		private const int ColIndexOriginRecovery	= 26;	// (出力)原点復帰データ
		private const int ColIndexZeroSignal		= 34;	// 0信号対象外

		private const int RowIndexPosEffectiveStart	= 33;	// 有効行の開始位置
		private const int RowIndexPosEffectiveEnd	= 100;	// 有効行の終了位置
		private const int RowIndexPosStart			= 1;	// 位置決めコントローラ行の開始位置
		private const int PosDataOffset				= 6;	// 位置データのオフセット

		private const uint ItemIDOffsetDevice		= 2;	//デバイス+o
		private const uint PosDataSize				= 11;
		private const int RetCodePrintMultiCmpTbl	= 1;	//複数比較テーブル用印刷
		private const int RetCodePrintPos			= 2;	//位置決め用印刷

		private const int RetCodePrintOther			= 0;

		// 位置決めパルスコントローラのインデックス値
		private const int ColIndexCtrlMode			= 3;
		/// <summary>
		/// Four positioning axes, matching the four per-axis item-ID sets below.
		/// </summary>
		private const int PositioningAxisNum = 4;
		private const int ColIndexAddress			= 5;
		private const int ColIndexComSpeed			= 6;
		private const int ColIndexDwellTime			= 7;
		private const int ColIndexInteruptCnt		= 8;
		private const int ColIndexInterputInputInfo2= 9;
		private const int ColIndexJumpToNum			= 10;
		private const int ColIndexJumpConMNum		= 11;
		/// <summary>
		/// The "ForAdd" jump columns sit one position before the plain ones (9 and 10 instead of 10
		/// and 11), so ColIndexJumpToNumForAdd shares its value with ColIndexInterputInputInfo2.
		/// </summary>
		private const int ColIndexJumpToNumForAdd	= 9;
		private const int ColIndexJumpConMNummForAdd= 10;

		/// <summary>位置決めアイテムID：選択位置決めパルスコントローラ（初期値）</summary>
		private const int SELECT_POSITION_DEVICE_INI = 0;//BuildInController_INI

		/// <summary>位置データアイテムID：位置決めデバイス初期値（軸1）</summary>
		private const uint ITEM_ID_DEVICE_INI_AXIS1	= 209999;
		/// <summary>位置データアイテムID：位置決めデバイス初期値（軸2）</summary>
		private const uint ITEM_ID_DEVICE_INI_AXIS2	= 309999;
		/// <summary>位置データアイテムID：位置決めデバイス初期値（軸3）</summary>
		private const uint ITEM_ID_DEVICE_INI_AXIS3	= 409999;
		/// <summary>位置データアイテムID：位置決めデバイス初期値（軸4）</summary>
		private const uint ITEM_ID_DEVICE_INI_AXIS4	= 509999;
		// パルス設定タブページのインデックス値
		private const int ColIndexPulseNo		= 1;	// No列のインデックス
		/// <summary>
		/// Columns 2 to 4 of the pulse tab; ColIndexPulseNo above is column 1.
		/// </summary>
		private const int ColIndexPulseXY		= 2;	// 出力デバイスのインデックス
		private const int ColIndexPulseCheck	= 3;	// ",+-"使用有無のインデックス
		private const int ColIndexPulseButton	= 4;	// ボタン(No.25,26)列のインデックス

		// 計数設定タブページのインデックス値
		private const int ColIndexValidSet			= 2;	// 有効設定列のインデックス
		/// <summary>
		/// Columns 2 to 6 of the counter tab follow in order: valid setting, device, compare value,
		/// output device, and output data in hex.
		/// </summary>
		private const int ColIndexMultiDevice		= 3;	// 機器列のインデックス
		private const int ColIndexCompValue			= 4;	// 比較値列のインデックス
		private const int ColIndexMultiOutputDevice	= 5; // 出力デバイス列のインデックス
		private const int ColIndexMultiOutputDatatHex = 6; //出力データ(HEX)列のインデックス

		/// <summary>
		/// Counter-table data rows run from RowIndexMultiCmpTblStart (1) to this end index (128).
		/// </summary>
		private const int RowIndexMultiCmpTblEnd	= 128;	// 有効行の終了位置
		private const int RowIndexMultiCmpTblStart	= 1;	// 計数制御コントローラ行の開始位置

		/// <summary>
		/// Same value (2) as InvalidRowStartIdx: rows 0 and 1 are titles.
		/// </summary>
		private const int RowInvalStartNum			= 2;	// 無効の行開始番号

		//OutPutDataが2点を表すインデックス番号
		private const int SelectPointNumOutputDataMax  = 2;
		//OutPutDataが1点を表すインデックス番号
		private const int SelectPointNumMin = 1;
		//OutPutDataが32点を表すインデックス番号
		private const int SelectPointNumBitOutputMax = 16;
		//Table呼び出し最大数
		private const int HSIOMultiMaxCount = 4;

		//テーブル比較データ対象外
		private const int SelectMultiTabLeDataNone = 0;

		//計数・複数比較テーブル計測制御演算回線の時のDataの計数シート項目ID
		private const uint ItemIDCountCH = 31001;
		//計数・複数比較テーブル計測制御演算回線の時の出力データを設定するDataの計数シート項目ID
		private const uint ItemIDOutPutData = 31002;
		//計数・複数比較テーブル計測制御演算回線の時の比較回数を設定する計数シート項目ID
		private const uint ItemIDPointNum = 31003;
		/// <summary>テーブル比較データ 計数シート項目ID</summary>
		private const uint ItemIDPointTblData = 31000;

		//出力データデバイスの個数
		private const string OutputDataDevHEXDef = "0";

		//コンボボックス初期値
		//テーブル比較対象出力デバイス
		private const int CmbTableDataIdxDef = 0;
		//計数出力一覧チャンネル対象デバイス
		private const int CmbCountCHIdxDef = 0;
		//出力データデバイス
		private const int CmbOutputDataIdxDef = 0;
		//比較回数
		private const int CmbPointIdxDef = 0;

		// 計数設定タブページのインデックス値
		private const int ColIndexHSComNo			= 1;	// 有効設定列のインデックス
		/// <summary>
		/// Columns 1 to 10 of the high-speed compare tab; compare value 1 uses columns 5 to 7 and
		/// compare value 2 uses columns 8 to 10, each as method, direct, indirect.
		/// </summary>
		private const int ColIndexHSComCounterCH	= 2;
		private const int ColIndexHSComCType		= 3;	// 機器列のインデックス
		private const int ColIndexHSComODevice		= 4;	// 比較値列のインデックス
		private const int ColIndexHSComCV1Method	= 5;	// 機器列のインデックス
		private const int ColIndexHSComCV1Direct	= 6;
		private const int ColIndexHSComCV1InDirect	= 7;	// 比較値列のインデックス
		private const int ColIndexHSComCV2Method	= 8;	// 機器列のインデックス
		private const int ColIndexHSComCV2Direct	= 9;
		private const int ColIndexHSComCV2InDirect	= 10;	// 比較値列のインデックス

		// 計数制御：コントローラ
		private const int RowNumPulseOutputMode		= 2;
		/// <summary>
		/// Row numbers 2, 9 and 12 of the counter controller block are named here; the rows between
		/// them have no constant.
		/// </summary>
		private const int RowNumCounterInputEthics	= 9;

		private const int RowNumSwitchingControl	= 12;

		/// <summary>
		/// The mode item IDs go up in steps of 200 from 1101 for pulse output, then 100 each for
		/// pulse input, preset input and enable input (1301, 1401, 1501).
		/// </summary>
		private const ushort ItemIDPulseOutputMode	= 1101;
		private const ushort ItemIDPulseInputMode	= 1301;
		private const ushort ItemIDPresetInputMode	= 1401;
		private const ushort ItemIDEnableInputMode	= 1501;

		// 計数制御用グループID
		private const ushort GroupIDPosBaseSet		= 1;
		/// <summary>
		/// The per-axis position-data groups are numbered 2 to 5, one after base setting group 1.
		/// </summary>
		private const ushort GroupIDPosDataAxis1	= 2;
		private const ushort GroupIDPosDataAxis2	= 3;
		private const ushort GroupIDPosDataAxis3	= 4;
		private const ushort GroupIDPosDataAxis4	= 5;

		// 計数制御用グループID
		private const ushort GroupIDCountBaseSet	= 1;
		/// <summary>
		/// Long-count base setting is group 6, after the five counter groups; GroupIDCountBaseSet
		/// and GroupIDPulseCatch both use 1.
		/// </summary>
		private const ushort GroupIDLongCountBaseSet= 6;
		private const ushort GroupIDPulseCatch		= 1;
		private const ushort GroupIDCountCompTbl	= 2;
		private const ushort GroupIDCountMultiCompTbl=3;
		private const ushort GroupIDCountOccInput	= 4;
		/// <summary>デバイスNo最小値</summary>
		private const ushort DeviceNoMin = 0;

		/// <summary>
		/// Values stored for combo selections: 1 means the counter is not used, 0 means preset
		/// input has no effect, and 7 is the internal-clock choice for pulse input.
		/// </summary>
		private const int SelectCounterUseStateNone	= 1;
		private const int SelectPresetInputUneffect	= 0;
		private const int SelectCountPulseInputInnerClock	= 7;

		// １計数設定 計数設定の行数
		private const int CounterBaseSetTotalRow	= 22;
		// １計数設定 計数設定の行数
		private const int RowPresetValue	= 8;
		// １計数設定 計数設定の行数
		private const int RowNumPulseInputMode	= 6;

		/// <summary>
		/// Eight counter channels, against four positioning axes.
		/// </summary>
		private const int HSIOCounterAxisNum = 8;
		private const int PresetInputDisable = 0;
		private const int EnableInputDisable = 0;
		/// <summary>
		/// Row counts of one counter block: 22 for the normal base setting, 24 for long count and
		/// 18 for the "ForAdd" variant.
		/// </summary>
		private const int CounterLongCountBaseSetTotalRow = 24;
		private const int CounterBaseSetTotalRowForAdd = 18;
		private const int OPRATION_MODOE_NORMAL = 0;
		private const int HSCounterSpecMethodVal = 0;

		// 計数シート項目ID
		private const uint ItemIDTableDataAxis1 = 210000;
		/// <summary>
		/// Each table-data ID is one more than the matching device initial-value ID above; for axis
		/// 1, 209999 + 1 = 210000.
		/// </summary>
		private const uint ItemIDTableDataAxis2 = 310000;
		private const uint ItemIDTableDataAxis3 = 410000;
		private const uint ItemIDTableDataAxis4 = 510000;

		// 回路モード
		private const uint ItemIDCotrlModeAxis1 = 210003;
		/// <summary>
		/// Control-mode IDs sit 3 past the table-data ID of the same axis; for axis 2, 310000 + 3 =
		/// 310003.
		/// </summary>
		private const uint ItemIDCotrlModeAxis2 = 310003;
		private const uint ItemIDCotrlModeAxis3 = 410003;
		private const uint ItemIDCotrlModeAxis4 = 510003;

		// 関数接点回路モード
		private const uint ItemIDAddCotrlModeAxis1 = 212001;
		/// <summary>
		/// Only axes 1 and 2 have an additional control-mode ID, 212001 and 312001, again 100000
		/// apart.
		/// </summary>
		private const uint ItemIDAddCotrlModeAxis2 = 312001;

		/// <summary>項目ID(出力機器パルスCW):FX3U互換対応</summary>
		private const ushort ItemIDOutputDevicePulseCW = 1105;
		/// <summary>項目ID(出力機器符号CCW):FX3U互換対応</summary>
		private const ushort ItemIDOutputDeviceSignCCW = 1109;
		/// <summary>マクロ命令付属回路接点アイテムID：位置決めコントローラ：機械デバイスNo(歩進用)</summary>
		private const ushort ItemIDOffsetCtrlToAddr = 2;//ITEM_ID_OFFSET_CTRL_TO_ADDR　位置決め機能⇒関数付属　

		/// <summary>マクロ命令付属回路接点アイテムID：位置決めコントローラ：ジャンプ先No(原点復帰用かつ歩進テーブルNoの)</summary>
		private const ushort ItemIDOffsetCtrlToJump = 8;

		/// <summary>マクロ命令付属回路接点(関数付属)アイテムID：位置決めパルスコントローラ：機械デバイスNo(歩進用)</summary>
		private const ushort ItemIDOffsetAddAddrToCtrl = 1996;
		/// <summary>マクロ命令付属回路接点(関数付属)アイテムID：位置決めパルスコントローラ：ジャンプ先No(原点復帰用かつ歩進テーブルNoの)</summary>
		private const ushort ItemIDOffsetAddJumpToCtrl = 1990;
		/// <summary>マクロ命令付属回路接点(関数付属)アイテムID：位置決めパルスコントローラ：運転モード M90xx</summary>
		private const ushort ItemIDOffsetAddCtrlToSpeed = 3;
		/// <summary>マクロ命令付属回路接点(関数付属)アイテムID：位置決めパルスコントローラ：入力先設定値(内臓コントローラの原点復帰データ)</summary>
		private const ushort ITEM_ID_OFFSET_VALUE_ADD_TO_BUILDIN_CTRL = 1998;

		/// <summary>選択位置決めパルスコントローラ：なし</summary>
		private const int SelectPositionPulseModeNone = 0;
		/// <summary>位置決めテーブルNo：選択しない</summary>
		private const int SelectPositionTableDataNone = 0;

		//比較演算表演算式設定参照時の判定値：比較データ・・・21( 0x15 )
		private const uint EditValueInteroperRel = 21;
		//比較演算表演算式設定参照時の判定値：比較データ(絶対値) ・・・23( 0x17 )
		private const uint EditValueInteroperAbs = 23;
		//比較演算表演算式設定参照時の判定値：デバイス[自CH]・・・20( 0x14 )
		private const uint EditValueInteroperSelfRel = 20;
		//比較演算表演算式設定参照時の判定値：デバイス[自CH](絶対値) ・・・22( 0x16 )
		private const uint EditValueInteroperSelfAbs = 22;

		/// <summary>
		/// Device-name prefixes, kept as text.
		/// </summary>
		private const string DeviceNameD = "D";
		private const string DeviceNameR = "R";

		/// <summary>
		/// Output device names for axes 1 and 2 only, stored as literal strings.
		/// </summary>
		private const string OutputDataDevCCWAxis1 = "Y2";
		private const string OutputDataDevCCWAxis2 = "Y3";

		/// <summary>
		/// Eleven columns in the positioning tab; PosDataSize is also 11.
		/// </summary>
		private const int HSIOPositioningTotalCol = 11;

		/// <summary>
		/// These item IDs are strings and are compared with ==, so only the exact text matches;
		/// "021001" would not equal ItemIDPos.
		/// </summary>
		private const string	ItemIDCount			= "12001";
		private const string	ItemIDPos			= "21001";
		private const string	ItemIDPulse			= "11001";

		/// <summary>
		/// Field initializers run before the constructor body, so each label string is loaded
		/// through the shared StringResource instance once per control and is ready when the
		/// constructor assigns captions.
		/// </summary>
		private readonly string HSIOLblTblData		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070405);
		/// <summary>
		/// The constructor shows this comment text unless m_iPattern is 1; in that case it uses
		/// HSIOLblTblComment_FX5UJ instead.
		/// </summary>
		private readonly string HSIOLblTblComment	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070406);
		private readonly string HSIOLblCountCH		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070407);
		private readonly string HSIOLblOutputData	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070408);
		private readonly string HSIOLblIntNum		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070409);

		/// <summary>
		/// Address options come in four forms, relative or absolute, each for the own side or the
		/// opposite side.
		/// </summary>
		private readonly string HSIOPosCtrlAddRelOwn= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070441);
		private readonly string HSIOPosCtrlAddAbsOwn= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070442);
		/// <summary>
		/// One interpolation-target label per axis, 1 to 4.
		/// </summary>
		private readonly string HSIOPosInterpObjAxis1= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070437);
		private readonly string HSIOPosInterpObjAxis2= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070438);
		private readonly string HSIOPosInterpObjAxis3= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070439);
		private readonly string HSIOPosInterpObjAxis4= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070440);
		private readonly string HSIOPosCtrlAddRelOppo= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070443);
		private readonly string HSIOPosCtrlAddAbsOppo= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070444);

		/// <summary>
		/// Titles and messages for the positioning tab.
		/// </summary>
		private readonly string HSIOTitlePosCtrl	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070416);
		private readonly string HSIOMsgInitPos		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070472);

		/// <summary>
		/// Application-name string kept with the other resources.
		/// </summary>
		private readonly string CommonAppName		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00010000);

		private readonly string HSIOTitlePosNo		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070415);

		/// <summary>
		/// Column titles for the four pulse-tab columns defined by ColIndexPulseNo to
		/// ColIndexPulseButton.
		/// </summary>
		private readonly string HSIOTitlePulseNo	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070501);
		private readonly string HSIOTitlePulseXY	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070502);
		private readonly string HSIOTitlePulseType	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070503);
		private readonly string HSIOTitlePulseBtn	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070504);

		private readonly string HSIOPosDevice		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070446);

		/// <summary>
		/// Column titles for the counter tab.
		/// </summary>
		private readonly string HSIOTitleCounterCompVal		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070425);

		private readonly string HSIOTitleCounterOutputDevice	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070426);

		/// <summary>
		/// Title for the 16-bit output data column.
		/// </summary>
		private readonly string HSIOTitleCounterOutputData16		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070429);

		private readonly string HSIOPosDataTrans	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070445);

		/// <summary>
		/// Generic item-title caption.
		/// </summary>
		private readonly string CommonCapItemTitle	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00010011);

		/// <summary>
		/// Positioning column titles in the order of the positioning column constants, from
		/// interpolation target to jump-condition number.
		/// </summary>
		private readonly string HSIOTitlePosInterpObj= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070417);
		private readonly string HSIOTitlePosAdd		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070418);
		private readonly string HSIOTitlePosInstSpeed= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070419);
		private readonly string HSIOTitlePosDwellTime= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070420);
		private readonly string HSIOTitlePosInterTimes=Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070421);
		private readonly string HSIOTitlePosInputSignal2DevNo = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070422);
		private readonly string HSIOTitlePosJumpDestTblNo= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070423);
		private readonly string HSIOTitlePosJumpConMNo	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070424);

		/// <summary>
		/// Compare-type and output-device titles for the high-speed compare tab.
		/// </summary>
		private readonly string HISOTitleCounterCompType= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070427);
		private readonly string HISOTitleCounterOutPutDev= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070428);

		/// <summary>
		/// Titles for the method, direct and indirect columns of compare value 1.
		/// </summary>
		private readonly string HISOTitleCounterCompVal1Method	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070430);
		private readonly string HISOTitleCounterCompVal1Direct	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070431);
		private readonly string HISOTitleCounterCompVal1Indirect	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070432);

		/// <summary>
		/// The same three titles for compare value 2.
		/// </summary>
		private readonly string HISOTitleCounterCompVal2Method	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070434);
		private readonly string HISOTitleCounterCompVal2Direct	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070435);
		private readonly string HISOTitleCounterCompVal2Indirect	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070436);

		/// <summary>
		/// Labels for the positioning details, including test time, pulse count and link length.
		/// </summary>
		private readonly string HISOPosTestTime	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070449);
		private readonly string HISOPosNumOfPulse= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070450);
		private readonly string HISOPosLinkLength= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070448);

		/// <summary>
		/// Pulse input mode label.
		/// </summary>
		private readonly string HISOPosPulseInputMode	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070447);

		/// <summary>
		/// Label used when preset input is not set.
		/// </summary>
		private readonly string HISOPosPresetInputUnset	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070455);

		/// <summary>
		/// Device labels for the not-used, CW and CCW output choices.
		/// </summary>
		private readonly string HISOPosDevNotUse	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070451);
		private readonly string HISOPosOutputDevCW	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070452);
		private readonly string HISOPosOutputDevCCW	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070453);

		/// <summary>
		/// Pulse output mode labels, not-used and CW/CCW.
		/// </summary>
		private readonly string HISOPosPulseModeNotUse	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070456);
		private readonly string HISOPosPulseModeCWCCW	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070457);
		private readonly string HISOPosPulseOutputMode	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070454);

		/// <summary>
		/// Message text for a paste error.
		/// </summary>
		private readonly string CommomMsgErrorPaste		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00020012);

		/// <summary>
		/// Title for the counter tab's valid-setting column.
		/// </summary>
		private readonly string HSIOTitleCounterValidSet	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070487);

		/// <summary>
		/// The constructor assigns this to Title_DeviceInitializeComment.
		/// </summary>
		private readonly string HSIO_COMMENT_DEVICE_INITIALIZE		= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070506);

		/// <summary>
		/// Used in place of HSIOLblTblComment when m_iPattern is 1.
		/// </summary>
		private readonly string HSIOLblTblComment_FX5UJ	= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00070511);

		/// <summary>
		/// Caption for the simple-setting button and its comment label, both set in the
		/// constructor.
		/// </summary>
		private readonly string HSIO_SIMPLE_SETTING_BUTTON = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00083201);

		private readonly string HSIO_SIMPLE_SETTING_COMMENT = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StringID_00083202);

		#endregion

		#region Variant
		/// <summary>
		/// Value returned by the hardware-info provider in the constructor; 1 selects the alternate
		/// table-comment text.
		/// </summary>
		private int			m_iPattern;

		private bool			m_bShowTreeTitle;

		/// <summary>
		/// Currently selected group; it starts at 1 (GroupIDPosBaseSet), and while it stays 1
		/// BeforeEdit saves nothing.
		/// </summary>
		private ushort	m_GroupID;
		/// <summary>
		/// Set to 0 in the constructor together with m_dwDisableGroupID.
		/// </summary>
		private uint		m_dwDisableItemID;
		private ushort	m_dwDisableGroupID;
		/// <summary>
		/// Control-mode and interpolation-target values seen before a row's first edit, keyed by
		/// grid row; once a row has an entry, later edits of that row do not replace it.
		/// </summary>
		private Dictionary<int, ST_CONTROL_INFO>	m_ControlInfoOld;

		/// <summary>
		/// The constructor writes the Text of several of these controls, so they must already be
		/// non-null when its body runs.
		/// </summary>
		protected SplitContainer splitContainer;
		protected TextBox FlexGrid_PosCtrl;
		protected TextBox ItemBar_PosCtrl;
		protected Panel ItemPanel;
		protected Label Title_TableData;
		protected Label Title_TableDataComment;
		protected Label Title_CountCH;
		protected Label Title_OutputData;
		protected Label Title_PointNum;
		protected ComboBox CmbTableData;
		protected ComboBox CmbCountCH;
		protected ComboBox CmbOutputData;
		protected ComboBox CmbPointNum;
		protected Label Title_DeviceInitialize;
		protected ComboBox CmbDeviceInitialize;
		protected Label Title_DeviceInitializeComment;
		protected Button BtnHSCounterSimpleSettiing;
		protected Label Comment_HSCounterSimpleSettiing;
		private IContainer components;
		private ImageList imageList1;
		#endregion

		#region Constructor
		/// <summary>
		/// Builds the control through the base constructor with the shared event transfer, reads
		/// the hardware support value and fills the static captions.
		/// </summary>
		public ParamHighSpeedIODlgPartsCtrl(EventTransfer EventTransferInstance)
			: base(EventTransferInstance)
		{

			// プロダクトタイプを取得
			Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider HwInfoProvider;
			// A new ServiceProvider gives access to the hardware-info service used only to set
			// m_iPattern.
			Mileria.GXW3.ServiceBus.Managed.ServiceProvider ServicePrvd = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
			ServicePrvd.ProvideService(out HwInfoProvider);
			// Only the value 1 changes behaviour here, in the caption choice below.
			m_iPattern = HwInfoProvider.GetSupportInfo(1ul, 11970ul);


			//初期選択グループID
			m_GroupID = (ushort)(1);
			// Starting with group 1 means BeforeEdit skips saving values until m_GroupID holds
			// another group.
			m_bShowTreeTitle = false;

			m_dwDisableItemID	= 0;
			m_dwDisableGroupID	= 0;
			// Starts empty; BeforeEdit adds at most one entry per row.
			m_ControlInfoOld	= new Dictionary<int, ST_CONTROL_INFO>();

			//表題
			Title_TableData.Text	= this.HSIOLblTblData;
			// A pattern of 1 uses the alternate comment text; any other value, including 0, uses
			// the default one.
			if (1 == m_iPattern)
			{
				//テーブル比較データ
				Title_TableDataComment.Text = this.HSIOLblTblComment_FX5UJ;
			}
			else
			{
				//テーブル比較データ
				Title_TableDataComment.Text = this.HSIOLblTblComment;
			}
			//計数出力一覧
			Title_CountCH.Text		= this.HSIOLblCountCH;
			//出力データ
			Title_OutputData.Text	= this.HSIOLblOutputData;
			//比較回数
			Title_PointNum.Text		= this.HSIOLblIntNum;

			//20142/7追加
			Title_DeviceInitializeComment.Text	= this.HSIO_COMMENT_DEVICE_INITIALIZE;
			//簡易設計ボタン
			this.BtnHSCounterSimpleSettiing.Text			= this.HSIO_SIMPLE_SETTING_BUTTON;
			// The button and its comment come from the two simple-setting strings.
			this.Comment_HSCounterSimpleSettiing.Text		= this.HSIO_SIMPLE_SETTING_COMMENT;
		}
		#endregion

		#region Method
		#region Public

		/// <summary>
		/// Runs the base initialization first and returns its result unchanged; the event
		/// subscription only adds behaviour for the positioning item.
		/// </summary>
		public override bool InitializeControl(ulong llElementID, string szItemID)
		{
			bool bRet = base.InitializeControl(llElementID, szItemID);

			///// EventHandlerの設定：位置決めパルスコントローラ定義切替時の補間データ取得
			if (ItemIDPos == szItemID)
			{
				// The event is registered under the numeric form of m_szItemID, so that field must
				// hold digits for Convert.ToUInt32 to succeed; UpdateInterpolateItem then runs on
				// each DefinitionChanged event for this element.
				this.m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(this.m_szItemID), EventType.DefinitionChanged, new EventFuncVoid(UpdateInterpolateItem));
			}
			return bRet;
		}
		#endregion


		#region Event
		/// <summary>
		/// 編集開始前のイベント受信メソッド
		/// </summary>
		public void ParameterGrid_BeforeEdit(object sender, RowColEventArgs e)
		{
			// 固定カラム・固定行はデータ編集しない
			if ((e.Col < this.FlexGrid.Cols.Fixed) || (e.Row < this.FlexGrid.Rows.Fixed) || (this.FlexGrid.GetUserData(e.Row, e.Col) == null))
			{
				// Header rows, fixed columns and cells without an item ID in their user data are
				// not editable data, so no state is saved for them.
				return;
			}

			// Defaults to 0 (InvalidItemID) so nothing valid is implied when no branch assigns a
			// value.
			uint dwItemID = InvalidItemID;
			string szControlSrc = "";
			string szControlDist = "";

			// State is saved only on the positioning item and only in the per-axis groups, never
			// in base-setting group 1.
			if ((ItemIDPos == m_szItemID)	&&
				(GroupIDPosBaseSet != this.m_GroupID))
			{
				// Editing either column 3 or column 4 saves both of them, because the two values
				// are stored as a pair.
				if ((ColIndexInterObjAxis == e.Col) || (ColIndexCtrlMode == e.Col))
				{
					// GetOppControl supplies an item ID for this row, which is stored in the saved
					// entry.
					dwItemID = GetOppControl(e.Row);
					szControlSrc = this.FlexGrid.GetData(e.Row, ColIndexCtrlMode).ToString();
					szControlDist = this.FlexGrid.GetData(e.Row, ColIndexInterObjAxis).ToString();
					// Only the first edit of a row is recorded; for example, editing row 5 twice
					// keeps the values read before the first edit.
					if (!m_ControlInfoOld.ContainsKey(e.Row))
					{
						// The constructor receives the ID, then the interpolation-target text,
						// then the control-mode text, in that order.
						m_ControlInfoOld.Add(e.Row, new ST_CONTROL_INFO(dwItemID, szControlDist, szControlSrc));
					}
					else
					{
						// 2度目は実行しない
					}
				}
			}
		}

		/// <summary>
		/// セル描画時に動作するメソッド
		/// </summary>
		public override void ParameterGrid_OwnerDraw(object sender, OwnerDrawCellEventArgs e)
		{
			//反映状態を考慮して描画を実施する
			if ((null != this.FlexGrid.GetUserData(e.Row, e.Col)) && (this.FlexGrid.Cols.Fixed <= e.Col))
			{
				// The cell's user data is unboxed as a uint item ID and resolved through the item
				// controller to get its type.
				ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(e.Row, e.Col));

				// This check applies only to data cells, i.e. columns at or after the grid's fixed
				// count that have an item ID.
				if (ColIndexOriginRecovery == itemInfo.ItemType)
				{
					// The text is replaced with asterisks of the same length; for example "1234"
					// is drawn as "****".
					e.Text = new string('*', e.Text.Length);
				}
			}
			// The cell content is drawn first, so the border lines below are painted on top of it.
			e.DrawCell();

			Pen colorPen;
			float dLinePos;

			// The header row gets the fixed-area colour; every other row gets the default colour.
			if (0 == e.Row)
			{
				// Each line sits one pen width inside the cell: with Right = 100 the right border
				// is drawn at x = 99.
				colorPen = new Pen(ColorDefine.Boder_Color_Fixed, PenWidth);
				dLinePos = e.Bounds.Right - colorPen.Width;
				// The header's right border stops PenWidth short of the bottom, so it ends before
				// the bottom border drawn next.
				e.Graphics.DrawLine(colorPen, dLinePos, e.Bounds.Top, dLinePos, e.Bounds.Bottom - PenWidth);
				dLinePos = e.Bounds.Bottom - colorPen.Width;
				e.Graphics.DrawLine(colorPen, e.Bounds.Left, dLinePos, e.Bounds.Right, dLinePos);
			}
			else
			{
				// Data rows draw a full-height right border in the default colour.
				colorPen = new Pen(ColorDefine.Boder_Color_Default, PenWidth);
				dLinePos = e.Bounds.Right - colorPen.Width;
				e.Graphics.DrawLine(colorPen, dLinePos, e.Bounds.Top, dLinePos, e.Bounds.Bottom);

				// Only columns from index 1 onward get a bottom line here; column 0 gets one only
				// from the next-row check below.
				if (DataColIndex <= e.Col)
				{
					dLinePos = e.Bounds.Bottom - colorPen.Width;
					e.Graphics.DrawLine(colorPen, e.Bounds.Left, dLinePos, e.Bounds.Right, dLinePos);
				}
			}

			// The next row must exist: with 10 rows, row 9 fails because 9 + 1 is not below 10, so
			// the last row never looks ahead.
			if ((FirstRowIdx < e.Row) && ((e.Row + DataColIndex) < this.FlexGrid.Rows.Count))
			{
				// Looks at the next row's item through the item ID stored in its column 0.
				ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(e.Row + DataColIndex, TitleColIndex));

				// 最下行の場合は次行がないため処理を行わない
				if (0 == itemInfo.ItemLevel)
				{
					// When the next row's item has level 0, a bottom border is drawn across this
					// cell, in column 0 as well.
					colorPen = new Pen(ColorDefine.Boder_Color_Default, PenWidth);
					dLinePos = e.Bounds.Bottom - colorPen.Width;
					e.Graphics.DrawLine(colorPen, e.Bounds.Left, dLinePos, e.Bounds.Right, dLinePos);
				}
			}
			// Setting Handled stops the grid from drawing the cell again over the text and lines
			// painted here.
			e.Handled = true;
		}
		#endregion
		#endregion
	}
}
