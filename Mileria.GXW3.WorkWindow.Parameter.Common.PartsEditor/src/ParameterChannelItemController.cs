/*
 * Keeps one element's channel parameter items as a list. Initialize comes first: it connects the
 * checker and sets the high-speed I/O add flag that picks what a build loads. BuildItemInfoArray
 * creates the items, indexes them by node ID and runs the validity, unit-string, multi-row and
 * combo rule passes, which later edits re-run per item. The layout methods assign display rows and
 * columns, which the default and clear routines then use as table coordinates. Check methods
 * register edits on the element, run the checker and mark error items; sub-dialog editors are
 * shared per element in a static dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	//***************************************************************************
	/// <summary>
	/// チャンネルパラメータの項目情報管理クラス
	/// </summary>
	public class ParameterChannelItemController : List<ParameterChannelItemInfo>
	{
        //***************************************************************************
        // メンバ変数の宣言
        //***************************************************************************
        /// <summary>
        /// 管理パラメータのユニット識別 
        /// </summary>
        protected ulong							m_llElementID;

		/// <summary>
		/// イベント転送インスタンス
		/// </summary>
		protected	EventTransfer				m_EventTransferInstance;

		/// <summary>
		/// チェッカー操作用インスタンス
		/// </summary>
		protected	CheckerAccessor				m_CheckerAccessor;

        /// <summary>
        /// Node-keyed index over the items, used for reference checks. It is created once with this
        /// controller and receives the element ID, item ID and unit kind as they are set. Each
        /// build clears and refills it rather than replacing it.
        /// </summary>
        protected ParameterChannelItemRefChecker m_ItemRefChecker;

        /// <summary>
        /// ChangeErrorItems calls this with each warning's node ID when all warnings are to be
        /// shown, and a warning is displayed only when it returns true. Nothing in this class
        /// assigns it, so the owner sets it.
        /// </summary>
        public CallbackFunc_IsShowScreen func_IsShowScreen;

        /// <summary>
        /// カラム情報
        /// </summary>
        protected List<ST_PARAM_WNDINFO_COLSETTING> m_stColSettingInfo;

        /// <summary>
        /// Input check item table for high-speed I/O. It is loaded from the add-function kind when
        /// m_bAddHighSpeedIO is set and from the standard kind otherwise, and GetBuiltInUnitArray
        /// returns it for either kind.
        /// </summary>
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_stInputCheckItemID;

        /// <summary>
        /// Output counterpart of m_stInputCheckItemID, loaded and returned under the same pair of
        /// kinds.
        /// </summary>
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_stOutputCheckItemID;

        /// <summary>
        /// Modbus default-value table. Depending on m_iPattern it holds either the pattern-1 device
        /// defaults or the IQR defaults, and GetBuiltInUnitArray returns this same list for both
        /// kinds.
        /// </summary>
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_stModbusDeviceDefaultValue;

        /// <summary>
        /// Alternative default table, loaded only under pattern 1 for the three Modbus unit keys
        /// and read by SetDefaultValue when its flag is true.
        /// </summary>
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_stModbusFX3UDefaultValue;

        /*IQR専用*/
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_stModbusClearValue;

        /// <summary>
        /// Counter-mode map for high-speed I/O, loaded from the add-function or the standard kind
        /// according to m_bAddHighSpeedIO.
        /// </summary>
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_HighSpeedIOCounterMap;

        /// <summary>
        /// Input repeat-check matrix, loaded together with the input check item IDs.
        /// </summary>
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_stInputRepeatCheckMatrix;

        /// <summary>
        /// Output repeat-check matrix, loaded together with the output check item IDs.
        /// </summary>
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_stOutputRepeatCheckMatrix;

        /// <summary>
        /// Loaded only for the HighSpeedIO12001 key while the add flag is off.
        /// </summary>
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_HighSpeedIOCounterLongMap;

        /// <summary>
        /// Loaded for the HighSpeedIO12001 key in both modes, each mode reading its own kind.
        /// </summary>
        protected List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_HighSpeedIOCounterCntStdMap;

        /// <summary>
        /// Special node IDs fetched by GetSpecialNodeID and indexed by ItemNodeIDKind and
        /// ItemNodeIDCommon values. The constructor leaves it null, so every method that indexes it
        /// needs a completed build first.
        /// </summary>
        protected List<uint>                    m_dwNodeIDList;

        /// <summary>
        /// Unit key from the last GetBuiltInUnitDB run: unit kind, module kind and m_ItemID joined.
        /// The literal keys compared in this class and the editor lookup key in CreateEditorCtrl
        /// are built on it; the sub-dialog build does not change it.
        /// </summary>
        protected string                        m_szUnitKind;

        /// <summary>
        /// Sub-dialog editor shared by the four function slots. It is either taken from the static
        /// dictionary or created by CreateEditorCtrl, which only runs while this is null.
        /// </summary>
        protected UserControl                   m_EditorCtrl;

        /// <summary>
        /// 拡張用
        /// </summary>
        protected ushort                        m_wFunctionID;

        /// <summary>
        /// Replaced by the argument of the five-parameter SubWindowInitialize and passed to every
        /// InitializeControl call that follows.
        /// </summary>
        protected IOCheckMap                    m_IOCheckLibrary;

        /// <summary>
        /// Input slot. It is set from the static dictionary or to m_EditorCtrl on first use, and
        /// set back to null by ClearSubWindowEditorCtrl or by a failed initialization.
        /// </summary>
        private UserControl                     m_InputEditorCtrl;

        /// <summary>
        /// Output slot, handled the same way as the input slot.
        /// </summary>
        private UserControl                     m_OutputEditorCtrl;

        /// <summary>
        /// Counter slot; ClearSubWindowEditorCtrl terminates the editor it refers to before setting
        /// it to null.
        /// </summary>
        private UserControl                     m_HSCouterEditorCtrl;

        /// <summary>
        /// Long-counter slot, terminated and set to null like the counter slot.
        /// </summary>
        private UserControl                     m_HSLongCouterEditorCtrl;

        //***************************************************************************
        // 定数定義 
        //***************************************************************************
        const ushort ItemIDModbusStart          = 1100;

        /// <summary>
        /// Inclusive end of the pattern-1 Modbus item loop in SetDefaultValue.
        /// </summary>
        const ushort ItemIDModbusEnd            = 1308;

        /*IQR専用*/
        const ushort ItemIDIQRModbusStart       = 21805;

        /// <summary>
        /// Inclusive end of the IQR Modbus item loop shared by ClearValue and SetDefaultValue.
        /// </summary>
        const ushort ItemIDIQRModbusEnd         = 22013;

        /// <summary>
        /// ParallelIndex value that starts a new display row in both layout methods.
        /// </summary>
        const ushort ParallelIndex              = 1;

        /// <summary>
        /// Repeat count that getShowInformationColSetting reports when no column setting matches
        /// the group.
        /// </summary>
        const ushort ParallelInitCount          = 1;

        /// <summary>
        /// Input confirm group of the high-speed I/O unit. IsModified and CheckCategoryStatus skip
        /// it, and the input sub-dialog build loads exactly this group.
        /// </summary>
        const ushort GroupIDHSIOInputConfirm    = 3;

        /// <summary>
        /// Output confirm group. It is skipped the same way, and the output and both counter
        /// sub-dialog builds load it.
        /// </summary>
        const ushort GroupIDHSIOOutputConfirm   = 4;

        /// <summary>
        /// Items carrying this node ID stay in the list but are never registered with the reference
        /// checker.
        /// </summary>
        const uint NodeIDNoAssign               = 0;

        /// <summary>
        /// Node ID type passed to GetSpecialNodeID by both build methods.
        /// </summary>
        const string BuiltInUnitNodeIDType      = "BuiltInUnit";

        /// <summary>
        /// 拡張用
        /// </summary>
        static private Dictionary<ulong, ST_PARAM_WNDINFO_SUBDIALOG_CONTROL> m_SubDialogLiarary = new Dictionary<ulong, ST_PARAM_WNDINFO_SUBDIALOG_CONTROL>();

        /// <summary>
        /// Base group of HighSpeedIO21001: its items do not receive the node list, and combo
        /// targets driven from it are set by entry name.
        /// </summary>
        const ushort GroupIDHSIOPosBase         = 1;

        const ushort GroupIDOccupyInput         = 4;

        /// <summary>
        /// 拡張用
        /// </summary>
        const ushort dwSubFunctionCommon        = 0;

        const ushort dwSubFunctionHIO           = 1;

        const ushort dwSubFunctionADDHIO        = 2;

        /// <summary>
        /// Text written over a "-" placeholder on HighSpeedIO21001 list-edit items when the add
        /// flag is on.
        /// </summary>
        const string NullStringFlag             = "";

        const ushort DataTableUse               = 1;

		/// <summary>
		/// ローカリゼーション対象のセクション番号(温度調節部)
		/// </summary>
		protected const uint ItemIDTempSet		= 1101;

		/// <summary>
		/// ローカリゼーション対象のセクション番号(温度調節部)
		/// </summary>
		protected const uint ItemIDTempType		= 1401;

		/// <summary>
		/// ローカリゼーション対象のセクション番号(温度調節部)
		/// </summary>
		protected const uint ItemIDProcessAboveMax	= 2109;

		/// <summary>
		/// ローカリゼーション対象のセクション番号(温度調節部)
		/// </summary>
		protected const uint ItemIDProcessAboveMin	= 2117;

		/// <summary>
		/// ローカリゼーション対象のセクション番号(温度調節部)
		/// </summary>
		protected const uint ItemIDProcessBelowMax	= 2125;

		/// <summary>
		/// ローカリゼーション対象のセクション番号(温度調節部)
		/// </summary>
		protected const uint ItemIDProcessBelowMin	= 2133;

		/// <summary>
		/// ローカリゼーション対象のセクション番号(温度調節部)
		/// </summary>
		protected const uint ItemIDRateMax			= 2217;

		/// <summary>
		/// ローカリゼーション対象のセクション番号(温度調節部)
		/// </summary>
		protected const uint ItemIDRateMin			= 2225;

		/// <summary>
		/// ローカリゼーション対象のセクション番号(温度調節部)
		/// </summary>
		protected const uint ItemIDCheckChangSet	= 2317;

		/// <summary>
		/// Unit names containing this text keep every serial protocol choice; other names lose
		/// three entries in ChangeSerialComboInfo.
		/// </summary>
		private const string SerialADPUnitName = "485";

        /// <summary>
        /// Written by CheckHighSpeedIOType during Initialize. It selects the add-function variants
        /// of tables and item lists and switches several item special cases in the builds and rule
        /// passes.
        /// </summary>
        protected bool m_bAddHighSpeedIO;

        /// <summary>
        /// Only ever compared with 1, in GetBuiltInUnitDB and SetDefaultValue. The check methods
        /// query the same support value again themselves instead of reading this field.
        /// </summary>
        private int m_iPattern;

        /// <summary>
        /// Empty by default. When set, it is appended to the unit key, copied to the reference
        /// checker and sent with every event, so it must parse as a UInt32;
        /// CreateSubDialogPartsEditorControl turns an empty value into "0".
        /// </summary>
        protected string m_ItemID = "";
        //***************************************************************************
        /// <summary>
        ///  コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">対象となるイベント転送インスタンス</param>
        //***************************************************************************
        public ParameterChannelItemController( EventTransfer EventTransferInstance )
        {
			// The same event transfer is passed on to every item CreateItemInfo makes and to the
			// reference checker created below.
			m_EventTransferInstance						= EventTransferInstance;
			m_llElementID								= 0;
			// Created unconnected; Initialize connects it, and every check method relies on that
			// connection.
			m_CheckerAccessor							= new CheckerAccessor();
			m_stColSettingInfo							= new List<ST_PARAM_WNDINFO_COLSETTING>();
            m_stInputCheckItemID                        = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();
            m_stOutputCheckItemID                       = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();
            m_stModbusDeviceDefaultValue                = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();
            m_stModbusFX3UDefaultValue                  = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();
            m_HighSpeedIOCounterMap                     = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();
            m_stInputRepeatCheckMatrix                  = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();
            m_stOutputRepeatCheckMatrix                 = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();
            m_HighSpeedIOCounterLongMap                 = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();
            m_HighSpeedIOCounterCntStdMap               = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();
			m_szUnitKind								= "";
            // The reference checker is built once for the controller's lifetime; builds only clear
            // and refill it.
            m_ItemRefChecker                            = new ParameterChannelItemRefChecker(this, m_EventTransferInstance);
            // Stays invalid until SubWindowInitialize stores a function ID; CreateEditorCtrl uses
            // the stored value in its lookup key.
            m_wFunctionID                               = (ushort)FunctionIDEnum.FUNCTIONID_INVALID;

            // Placeholder map until the five-parameter SubWindowInitialize supplies the real one.
            m_IOCheckLibrary = new IOCheckMap();

            // False until Initialize reads the actual setting for the element.
            m_bAddHighSpeedIO = false;

            m_stModbusClearValue                        = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();

            // The support pattern is read once, at construction. A value of 1 selects the Modbus
            // layout of the first family; any other value selects the IQR one.
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            m_iPattern = hwInfoProvider.GetSupportInfo(1, 11300);
        }

        //***************************************************************************
        /// <summary>
        /// パラメータの初期化
        /// </summary>
        /// <param name="llElementID">管理パラメータのユニット識別</param>
        /// <returns>正常終了(true)、エラー(false)</returns>
        //***************************************************************************
        public bool Initialize( ulong llElementID )
        {
            // The element ID is stored before the checker connects, so it stays changed even when
            // this returns false.
            m_llElementID = llElementID;
            // The reference checker needs the same element ID before any build registers items
            // with it.
            m_ItemRefChecker.ElementID = llElementID;

            // チェッカー登録
            if( !m_CheckerAccessor.ConnectChecker() )
                return false;

            // The add flag must be known before any build, because it decides which tables and
            // item lists are loaded.
            if (!HighSpeedIOAddition.CheckHighSpeedIOType(llElementID, ref m_bAddHighSpeedIO))
            {
                return false;
            }

            return true;
        }

        //***************************************************************************
        /// <summary>
        /// パラメータの初期化
        /// </summary>
        /// <param name="llElementID">管理パラメータのユニット識別</param>
        /// <param name="ItemID">アイテムID</param>
        /// <returns>正常終了(true)、エラー(false)</returns>
        //***************************************************************************
        public bool Initialize(ulong llElementID , string ItemID)
        {
            // Same steps as the one-argument overload, plus storing the item ID that later extends
            // the unit key and selects the event overload that carries an item ID.
            m_llElementID = llElementID;
            m_ItemID = ItemID;
            m_ItemRefChecker.ElementID = llElementID;
            // Both IDs reach the reference checker before any build registers items.
            m_ItemRefChecker.ItemID = ItemID;

            // チェッカー登録
            if (!m_CheckerAccessor.ConnectChecker())
                return false;

	        if (!HighSpeedIOAddition.CheckHighSpeedIOType(llElementID, ref m_bAddHighSpeedIO))
	        {
		        return false;
	        }

            return true;
        }

        //***************************************************************************
        /// <summary>
        /// パラメータの終了処理
        /// </summary>
        //***************************************************************************
        public void Terminate()
        {
		    // Each item is terminated but stays in the list; the list itself is not cleared here.
		    foreach( ParameterChannelItemInfo ItemInfo in this ) {
			    ItemInfo.TerminateItem();
		    }

		    // Collection runs after every item has released its resources.
		    GC.Collect();
        }

        //***************************************************************************
        /// <summary>
        /// 詳細情報アイテム管理用データベースの生成
        /// </summary>
        /// <param name="ContainerCtrl">コンテナコントロール</param>
        /// <returns>true(正常終了)、false(エラー)</returns>
        //***************************************************************************
        public bool BuildItemInfoArray(Control ContainerCtrl)
        {
	        // Full build. It connects a fresh accessor, reads the unit and module kinds, empties
	        // the list, loads the unit's data and items, then applies the rule passes in a fixed
	        // order: validity first, so that the unit-string and multi-row passes, which skip
	        // invalid items, see the resulting validity. The serial combo trim and the unit-level
	        // validity table come last and can override the earlier passes.
	        ParameterDataAccessor		ParameterDataAcs;

            // パラメータアクセッサ取得
            ParameterDataAcs = new ParameterDataAccessor();
	        // This accessor is handed to every item created during this build.
	        if( !ParameterDataAcs.ConnectParameterData( m_llElementID ) )
		        return false;
            
            // ユニット種別チェック
	        string szUnitKind = "";
	        // Filled together with the unit kind and appended to it to form the unit key.
	        string szMoudleKind = "";
	        // Both kind strings are needed before the list is touched, so a failed lookup leaves
	        // the old items in place.
	        if (!EntityAccessor.GetModuleKindStr( m_llElementID, ref szUnitKind, ref szMoudleKind))
		        return false;

	        // データベースのクリア
	        foreach( ParameterChannelItemInfo ItemInfo in this ) {
		        // Old items are terminated before the list is emptied, so none are dropped without
		        // TerminateItem.
		        ItemInfo.TerminateItem();
	        }

            this.Clear();
            // The reference checker is rebuilt together with the item list.
            m_ItemRefChecker.Clear();

            // ユニット名＋モジュール表記＋アイテムIDをユニット種別のキーにする
            szUnitKind = String.IsNullOrEmpty(szUnitKind) && String.IsNullOrEmpty(szMoudleKind) ? m_ItemID : szUnitKind + szMoudleKind + m_ItemID;

            // 組み込みユニットDB取得
            if( !GetBuiltInUnitDB(ContainerCtrl, ParameterDataAcs, szUnitKind) )
		        return false;

	        // 条件付項目有効無効化
	        ChangeValiableItem();

	        // 単位文字列変更
	        ChangeUnitItem();

	        // 条件付複数行アイテム設定
	        ChangeMultiValidItem();

	        // コンボ状態変更
	        ChangeComboInfo();

	        // A failure to connect the entity aborts the whole build.
	        if (!ChangeSerialComboInfo(szUnitKind))
	        {
		        // Returning here leaves the items created and the earlier rule passes already
		        // applied.
		        return false;
	        }

	        // ユニット有効無効化
	        if (!ChangeUnitValiableItem(szUnitKind))
		        return false;

	        // Reached only when every table, item and rule step succeeded.
	        return true;
        }

        //***************************************************************************
        /// <summary>
        /// ユニットアイテム管理用データベースの取得
        /// </summary>
        /// <param name="ContainerCtrl">コンテナコントロール</param>
        /// <param name="ParameterDataAcs">パラメーターアクセッサ</param>
        /// <param name="szUnitKind">ユニット種別のキー</param>
        /// <returns>true(正常終了)、false(エラー)</returns>
        //***************************************************************************
        private bool GetBuiltInUnitDB

		(  Control ContainerCtrl
		 , ParameterDataAccessor ParameterDataAcs
		 , string szUnitKind
		)
        {
            // Filled only for HighSpeedIO21001, then handed to that unit's range-edit items
            // outside the base group; for other keys it stays empty.
            List<Tuple<uint, ushort>> stHighSpeedIONodeIDList = new List<Tuple<uint, ushort>>();

            // The key is stored before anything is loaded, so a failed load still leaves it
            // changed.
            m_szUnitKind                                = szUnitKind;
            m_ItemRefChecker.UnitKind = szUnitKind;

            // カラム情報の取得
            if( !ParameterDataAcs.GetColSettingList_Channel( m_bAddHighSpeedIO, szUnitKind, ref m_stColSettingInfo ) )
			    return false;

			// ユニットにより編集エリアのパターンが異なる場合の処理を追加
			if (1 == m_iPattern)
			{
				// Pattern 1 loads both default tables only for these three keys; other units leave
				// the stored tables as they were.
				if( "SerialCommModbus_RTU3101".Equals(szUnitKind)
				 || "EthernetPort1401".Equals(szUnitKind)
				 || "ExSerialCommModbus_RTU3101".Equals(szUnitKind) )
				{
					if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_ModbusDeviceDefaultValue, ref m_stModbusDeviceDefaultValue) )
						return false;
					if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_ModbusFX3UDefaultValue, ref m_stModbusFX3UDefaultValue) )
						return false;
				}
			}
			else
			{
				/*IQR専用*/
				if( "ENCPUEther21804".Equals(szUnitKind) || "RJ71EN7121804".Equals(szUnitKind) )
				{
					// The IQR family reuses m_stModbusDeviceDefaultValue for its defaults and also
					// loads the clear-value table that ClearValue reads.
					if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_IQR_ModbusDefaultValue, ref m_stModbusDeviceDefaultValue) )
						return false;
					if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_IQR_ModbusClearValue, ref m_stModbusClearValue) )
						return false;
				}
			}
            
            // 高速I/O用入出力チェック情報の取得
            if( DefineUnitName.HighSpeedIO.Equals( szUnitKind ) ) {
                // For the high-speed I/O unit, each of the five tables comes from the add-function
                // kind when the flag is set and from the standard kind otherwise; any single
                // failure ends the build.
                if( m_bAddHighSpeedIO ) {
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWInputCheckItemID, ref m_stInputCheckItemID ) )
                        return false;
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWOutputCheckItemID, ref m_stOutputCheckItemID ) )
                        return false;
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOCounterMap_AddPLSW, ref m_HighSpeedIOCounterMap ) )
                        return false;
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWInputRepeatCheckMatrix, ref m_stInputRepeatCheckMatrix ) )
                        return false;
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWOutputRepeatCheckMatrix, ref m_stOutputRepeatCheckMatrix ) )
                        return false;
                } else {
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_InputCheckItemID, ref m_stInputCheckItemID ) )
                        return false;
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_OutputCheckItemID, ref m_stOutputCheckItemID ) )
                        return false;
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOCounterMap, ref m_HighSpeedIOCounterMap ) )
                        return false;
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_InputRepeatCheckMatrix, ref m_stInputRepeatCheckMatrix ) )
                        return false;
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_OutputRepeatCheckMatrix, ref m_stOutputRepeatCheckMatrix ) )
                        return false;
                }
            }

            // 高速I/O用カウンターモードMap情報の取得
            if( "HighSpeedIO12001".Equals( szUnitKind ) ) {
                // With the add flag only the count-standard map is loaded; without it, the long
                // map is loaded as well.
                if( m_bAddHighSpeedIO ) {
                    // 追加機能
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOLongCounterMap_EnhureCntStdAddPLSW, ref m_HighSpeedIOCounterCntStdMap ) )
                        return false;
                } else {
                    // 標準(ハイエンド)
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOLongCounterMap_EnhanceCntStd, ref m_HighSpeedIOCounterCntStdMap ) )
                        return false;
                    // 標準(ミドルレンジ)
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOLongCounterMap, ref m_HighSpeedIOCounterLongMap ) )
                        return false;
                }
            }
            else if( "HighSpeedIO21001".Equals( szUnitKind ) && !GetHighSpeedIONodeIDList( "positiondata", ref stHighSpeedIONodeIDList ) ) {
                // For HighSpeedIO21001 a failed node-list fetch ends the build; for other keys the
                // fetch is not attempted.
                return false;
            }

            // NODEID取得
            if( !ParameterDataAcs.GetSpecialNodeID( BuiltInUnitNodeIDType, ref m_dwNodeIDList ) )
			    return false;

            // The special node IDs are already fetched at this point, because the item loop below
            // compares against m_dwNodeIDList.
            List<ST_PARAM_WNDINFO_CHANNEL_ITEM>			stParamWndInfoChannelItem	= new List<ST_PARAM_WNDINFO_CHANNEL_ITEM>();

            // 全項目情報の取得
            if( !ParameterDataAcs.GetItemList_Channel( m_bAddHighSpeedIO, szUnitKind, ref stParamWndInfoChannelItem ) ) {
                // A failed item fetch ends the build with the list and reference index still
                // empty.
                return false;
            }

            //高速ＩＯの場合の処理（項目の予備領域を表示させないように制御を行う）
            if( m_bAddHighSpeedIO && "HighSpeedIO11001" == szUnitKind ) {
                uint dwVersionSW = 0;
                uint dwModule = 0;

                // dwModule comes from the element; a value of 8 or more keeps every item.
                if( !HighSpeedIOAddition.GetXDevNoInfo( m_llElementID, ref dwVersionSW, ref dwModule ) ) {
                    return false;
                }

                if( dwModule < 8 ) {
                    // Keep only the first dwModule of eight equal blocks of items. The division
                    // happens before the multiply. With 64 items and dwModule 3, the cut is at
                    // 64/8*3 = 24 and 40 items are removed. With 60 items it is 60/8*3 = 21.
                    int iIndex = (int)(stParamWndInfoChannelItem.Count / 8 * dwModule);
                    stParamWndInfoChannelItem.RemoveRange( iIndex, (stParamWndInfoChannelItem.Count - iIndex) );
                }
            }

            // Items are created in definition order, which is also the order both layout methods
            // use to number rows and columns.
            foreach( ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo in stParamWndInfoChannelItem ) {
                // CreateItemInfo can return null; such definitions are skipped without failing the
                // build.
                ParameterChannelItemInfo ItemInfo = CreateItemInfo( stWndInfo, m_llElementID, ContainerCtrl );
                if( ItemInfo != null ) {
                    // Every item shares this controller's checker and this build's accessor.
                    ItemInfo.SetCheckerAccessor(m_CheckerAccessor);
                    ItemInfo.SetParameterDataAcs(ParameterDataAcs);

                    // 高速I/O用ノード情報の設定
                    if( (int)ItemControlKind.ItemControlKind_EditBitRangeValidity == ItemInfo.ItemType || (int)ItemControlKind.ItemControlKind_ListEditBitRange == ItemInfo.ItemType ) {
                        // Only HighSpeedIO21001 items outside the base group receive the node
                        // list. For other units the list stays empty.
                        if( "HighSpeedIO21001" == ItemInfo.UnitKind && GroupIDHSIOPosBase != ItemInfo.GroupID ) {
                            // The same list instance is handed to each qualifying item.
                            ItemInfo.SetHighSpeedIONodeIDList( stHighSpeedIONodeIDList );
                            ItemInfo.SetNotifyChangeForHighSpeedIO( false, false );
                        }
                    }

                    if( (int)ItemControlKind.ItemControlKind_ListEditBitRange == ItemInfo.ItemType
                        && "HighSpeedIO21001" == ItemInfo.UnitKind
                        && GroupIDHSIOPosBase != ItemInfo.GroupID
                        && m_bAddHighSpeedIO )
                    {
                        String strValue = "";
                        ItemInfo.GetValueString( ref strValue );
                        // A "-" placeholder is replaced by the empty string under the add flag.
                        if( "-" == strValue ) {
                            ItemInfo.SetValueString( NullStringFlag );
                        }
                    }
                    else if (m_dwNodeIDList[(int)ItemNodeIDKind.ItemNodeID_Range2_High] == ItemInfo.NodeID ||
                             m_dwNodeIDList[(int)ItemNodeIDKind.ItemNodeID_Range2_Low] == ItemInfo.NodeID)
                    {
                        if (m_bAddHighSpeedIO)
                        {
                            // Range2 items are preset to 1 when the add flag is on.
                            ItemInfo.SetEditValueUInt(1);
                        }
                    }
                    // The item joins the list whatever its node, type or group; only the reference
                    // registration below is filtered.
                    base.Add( ItemInfo );

                    // Character, total, other-character and unassigned-node items are never
                    // registered for reference checks.
                    if( ((int)ItemControlKind.ItemControlKind_Character != ItemInfo.ItemType)
                        && ((int)ItemControlKind.ItemControlKind_Total != ItemInfo.ItemType)
                        && ((int)ItemControlKind.ItemControlKind_OtherCharacter != ItemInfo.ItemType)
                        && (ItemInfo.NodeID != NodeIDNoAssign) ) {
                        // 項目参照用の連想配列へ登録
                        m_ItemRefChecker.Add( ItemInfo.NodeID, ItemInfo );
                    }
                }
            }
            // Reaching here means every table and every definition was processed; skipped null
            // items do not count as failures.
            return true;
        }

        //***************************************************************************
        /// <summary>
        /// ノードリストを返す
        /// </summary>
        /// <returns>ノードリスト</returns>
        //***************************************************************************
        public List<uint> GetNodeIDList()
        {
            // Returns the stored list itself, not a copy.
            return m_dwNodeIDList;
        }

        //***************************************************************************
        /// <summary>
        /// ユニット種別を返す
        /// </summary>
        /// <returns>ユニット種別</returns>
        //***************************************************************************
        public string GetUnitKind()
        {
            // Returns the key from the last full build, with the item ID appended when one was
            // set.
            return m_szUnitKind;
        }

        #region DetailDialog関連

        //***************************************************************************
        /// <summary>
        ///  編集対象詳細情報アイテムデータベースの表示情報の変更
        /// </summary>
        /// <param name="wGroupID">変更対象グループID</param>
        //***************************************************************************
        public virtual void ChangeShowInformation( ushort wGroupID )
        {
            // Numbering is 1-based. An item that is not a row start before any row has begun gets
            // row 0: ParallelIndex values 2, 1, 2 give (0,1), (1,1), (1,2). Items are numbered in
            // list order, so the build order decides the grid.
            int iRow = 0;						// 行オフセット
            int iCol = 0;						//列オフセット

		    foreach( ParameterChannelItemInfo ItemInfo in this ) {
			    if( ( wGroupID == ItemInfo.GroupID )
				    && ( true == ItemInfo.Display ) ) {
				    // An item whose ParallelIndex is 1 starts a new row at column 1; the following
				    // items continue along that row. For example, ParallelIndex values 1, 2, 3, 1
				    // map to (1,1), (1,2), (1,3), (2,1).
				    if( ParallelIndex == ItemInfo.ParallelIndex ) {
						iCol = 0;
						iRow++;
						iCol++;
					    ItemInfo.DispRow		= iRow;
					    ItemInfo.DispCol		= iCol;
				    }
				    else {
					    iCol++;
					    ItemInfo.DispRow		= iRow;
					    ItemInfo.DispCol		= iCol;
				    }
			    }
			    else {
				    // Items that are hidden or belong to other groups get -1. GetDispGroupID
				    // relies on -1 to mean "not shown".
				    ItemInfo.DispCol		= -1;
				    ItemInfo.DispRow		= -1;
			    }
		    }
        }

        //***************************************************************************
        /// <summary>
        ///  編集対象詳細情報アイテムデータベースの表示情報の変更
        /// </summary>
        /// <param name="wGroupID">変更対象グループID</param>
        //***************************************************************************
        public void ChangeHSCounterShowInformation( ushort wGroupID )
        {
            // Lays out the group like ChangeShowInformation, but an item is placed only when its
            // HSCounterDisplay equals the current specify-method value; with the method at 2,
            // items marked 1 get -1 even when displayed and in the group.
            int iRow = 0;					    // 行オフセット
            int iCol = 0;					    // 列オフセット

            uint dwHSCounterSpecMethodValue = 0;
            // Only items whose HSCounterDisplay equals the current counter spec method are laid
            // out. The method is 0 when no item carries that node.
            uint dwHSCounterSpecMethodNodeID = m_dwNodeIDList[(int)ItemNodeIDKind.ItemNodeID_HighSpeedCounterSpecifyMethod];

            // The method node comes from m_dwNodeIDList, so a full build must have run; the item
            // is looked up twice.
            if( GetItemInfo_NodeID( dwHSCounterSpecMethodNodeID ) != null ){
                dwHSCounterSpecMethodValue = GetItemInfo_NodeID( dwHSCounterSpecMethodNodeID ).GetEditValueUInt();
            }

		    foreach( ParameterChannelItemInfo ItemInfo in this ) {
			    if( ( wGroupID == ItemInfo.GroupID )
				    && ( true == ItemInfo.Display )
                    && ( dwHSCounterSpecMethodValue == ItemInfo.HSCounterDisplay ) ) {
				    if( ParallelIndex == ItemInfo.ParallelIndex ) {
					    iCol = 0;
					    iRow++;
					    iCol++;
					    ItemInfo.DispRow		= iRow;
					    ItemInfo.DispCol		= iCol;
				    }
				    else {
					    iCol++;
					    ItemInfo.DispRow		= iRow;
					    ItemInfo.DispCol		= iCol;
				    }
			    }
			    else {
				    ItemInfo.DispCol		= -1;
				    ItemInfo.DispRow		= -1;
			    }
		    }
        }

        /// <summary>
        /// 編集対象詳細情報アイテムデータベースの表示情報の取得
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wParallelCount">繰り返し回数</param>
        /// <param name="szParallelTitle">繰り返し見出し生文字列</param>
        /// <param name="wParallelTopNo">繰り返し先頭番号</param>
        //***************************************************************************
        public void getShowInformationColSetting( ushort wGroupID, ref ushort wParallelCount, ref String szParallelTitle, ref ushort wParallelTopNo )
        {
            // 初期化
            wParallelCount = ParallelInitCount;
            // wParallelTopNo is not reset, so it keeps the caller's value when no setting matches
            // the group.
            szParallelTitle = "";

            // 設定情報取得
            foreach(ST_PARAM_WNDINFO_COLSETTING stColInfo in m_stColSettingInfo)
            {
                // The first matching setting wins; later settings for the same group are ignored.
                if(wGroupID == stColInfo.wGroupID)
                {
					wParallelCount	= stColInfo.wParallelCount;
					szParallelTitle = stColInfo.szParallelTitle;
					wParallelTopNo	= stColInfo.wParallelTopNo;
					break;
                }
            }
        }

        /// <summary>
        /// 初期値に戻す
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        /// <param name="BaseEditor">ベースエディタコントロール</param>
        //***************************************************************************
        public void RestoreDefaultValue( ushort wGroupID, Control BaseEditor )
        {
	        // All edits in the group go into one OperationData, so a single RegistOperationData
	        // event covers the whole restore.
	        OperationData OperationData;
	        OperationData = new OperationData();

	        OperationData.EditorControl					= BaseEditor;
	        OperationData.EditGroup						= wGroupID;

            foreach (ParameterChannelItemInfo ItemInfo in this)
            {
                // Items on the external serial port node keep their values during a restore.
                if (wGroupID == ItemInfo.GroupID && NID.ExPortSerial != ItemInfo.NodeID)
                {
                    // Only restores whose data reports IsEditting are recorded and re-run through
                    // the rule passes; unchanged items add nothing.
                    EdittingData Data = ItemInfo.RestoreDefaultValue();

                    // For analog PT and TC units, a real restore also resets the dependent
                    // decimal-place items.
                    if ((DefineUnitName.AnalogPT == ItemInfo.UnitKind) || (DefineUnitName.AnalogTC == ItemInfo.UnitKind))
                    {
                        if (Data.IsEditting())
                        {
                            RestorePTTempSetDefaultValue(ItemInfo);
                            RestorePTTempTypeDefaultValue(ItemInfo);
                        }
                    }

                    // Rules are re-run from this item in the same order as the build, followed by
                    // the current-value rules; unit strings are updated even while the item is
                    // invalid.
                    if (Data.IsEditting())
                    {
                        OperationData.AddData(Data);
                        ChangeValiableItem(ItemInfo.ItemID);
                        ChangeUnitItem(ItemInfo.ItemID, true);
                        ChangeMultiValidItem(ItemInfo.ItemID);
                        ChangeComboInfo(ItemInfo.ItemID);
                        ChangeCurValItem(ItemInfo.ItemID);
                    }

                    // The error flag is cleared for every restored group item, whether its value
                    // changed or not.
                    ItemInfo.ItemError = false;
                }
            }

	        if( OperationData.Count > 0 )
	        {
		        // When m_ItemID is empty the event carries no item ID; otherwise m_ItemID must
		        // parse as a UInt32.
		        if (m_ItemID.Equals(String.Empty))
		        {
			        // Fired only when at least one item changed, so a restore with no effect
			        // produces no event.
			        m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, OperationData);
		        }
		        else
		        {
			        m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_ItemID), EventType.RegistOperationData, OperationData);
		        }
	        }
		}

        /// <summary>
        /// 値をクリアにする
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        /// <param name="BaseEditor">ベースエディタコントロール</param>
        //***************************************************************************
        public void ClearValue( ushort wGroupID, Control BaseEditor )
        {
            // Only the two IQR Ethernet unit kinds get past this point, so the next test always
            // holds.
            if (("ENCPUEther21804" != m_szUnitKind) && ("RJ71EN7121804" != m_szUnitKind))        // IQR系専用ユニット
            {
	        	return;
			}

        	if ("ENCPUEther21804" == m_szUnitKind || "RJ71EN7121804" == m_szUnitKind)
            {
	            // One OperationData collects every cleared value, so the whole clear is a single
	            // registered operation.
	            OperationData OperationData;
	            OperationData = new OperationData();

                OperationData.EditorControl					= BaseEditor;
	            OperationData.EditGroup						= wGroupID;

                // The range 21805 to 22013 inclusive covers 209 IDs, and each is expected to be
                // loaded.
                for (uint dwItemID = ItemIDIQRModbusStart; dwItemID <= ItemIDIQRModbusEnd; dwItemID++)
                {
	                ParameterChannelItemInfo ItemInfo = GetItemInfo_ItemID( dwItemID );
	                if( ( (int)ItemControlKind.ItemControlKind_Character != ItemInfo.ItemType ) &&
	                    ( (int)ItemControlKind.ItemControlKind_OtherCharacter != ItemInfo.ItemType ) )
	                {
		                List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> stTempBuiltInArrayInstance;

		                // The clear table is the one GetBuiltInUnitDB loaded for the two IQR keys;
		                // it is fetched again for each item.
		                stTempBuiltInArrayInstance = GetBuiltInUnitArray((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_IQR_ModbusClearValue);

                        // The clear value is looked up by display row and column, so the items
                        // must already be laid out.
                        EdittingData Data = ItemInfo.SetValueString(BuiltInArray.GetString(stTempBuiltInArrayInstance, ItemInfo.DispRow, ItemInfo.DispCol));
		                // As in RestoreDefaultValue, only changed values are recorded and run
		                // through the rule passes, including the current-value rules.
		                if( Data.IsEditting() )
		                {
			                OperationData.AddData( Data );
                            ChangeValiableItem( ItemInfo.ItemID );
                            ChangeUnitItem( ItemInfo.ItemID, true );
                            ChangeMultiValidItem( ItemInfo.ItemID );
                            ChangeComboInfo( ItemInfo.ItemID );
                            ChangeCurValItem( ItemInfo.ItemID );
		                }
                        // Cleared for every item in the range other than Character and
                        // OtherCharacter, whether or not it changed.
                        ItemInfo.ItemError = false;
	                }
                }

                // Nothing is fired when no value changed.
                if( OperationData.Count > 0 )
                {
	                if (m_ItemID.Equals(String.Empty))
	                {
		                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, OperationData);
	                }
	                else
	                {
		                m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_ItemID), EventType.RegistOperationData, OperationData);
	                }
                }
            }
        }

		/// <summary>
		/// 既定値に戻す
		/// </summary>
		/// <param name="Iteminfo">戻す項目</param>
		/// <returns></returns>
		public bool RestorePTTempSetDefaultValue(ParameterChannelItemInfo Iteminfo)
		{
			// Only the item with ID 1101 triggers anything. The restore results are discarded, so
			// these dependent restores are not recorded in the caller's operation data, and items
			// of any group are affected.
			if (Iteminfo.ItemID == ItemIDTempSet)
			{
				foreach (ParameterChannelItemInfo ItemInfo in this)
				{
					// Changing the temperature setting restores every item that has decimal
					// places.
					if (ItemInfo.DecPlace != 0)
					{
						ItemInfo.RestoreDefaultValue();
					}
				}
			}
			// Always returns true, whether or not anything was restored.
			return true;
		}

		/// <summary>
		/// 既定値に戻す
		/// </summary>
		/// <param name="Iteminfo">戻す項目</param>
		/// <returns></returns>
		public bool RestorePTTempTypeDefaultValue(ParameterChannelItemInfo Iteminfo)
		{
			// There are four channels. Type item 1401+i restores only the items at base+i. For
			// example, 1403 restores 2111, 2119, 2127, 2135, 2219, 2227 and 2319 when they have
			// decimal places.
			for (uint i = 0; i < 4; i++)
			{
				// i runs from 0 to 3, so only type items 1401 to 1404 trigger a restore; any other
				// ID passes through all four tests without effect.
				if (Iteminfo.ItemID == (ItemIDTempType + i))
				{
					foreach (ParameterChannelItemInfo ItemInfo in this)
					{
						if (ItemInfo.DecPlace != 0)
						{
							if (ItemInfo.ItemID == ItemIDProcessAboveMax + i ||
								ItemInfo.ItemID == ItemIDProcessAboveMin + i ||
								ItemInfo.ItemID == ItemIDProcessBelowMax + i ||
								ItemInfo.ItemID == ItemIDProcessBelowMin + i ||
								ItemInfo.ItemID == ItemIDRateMax + i ||
								ItemInfo.ItemID == ItemIDRateMin + i ||
								ItemInfo.ItemID == ItemIDCheckChangSet + i)
							{
								ItemInfo.RestoreDefaultValue();
							}
						}

					}
				}
			}
			// Always returns true, whether or not anything was restored.
			return true;
		}

        //***************************************************************************
        /// <summary>
        /// 表示中データベース全てに対して、編集結果(StdStatus→EditStatus)登録
        /// </summary>
        /// <returns>正常終了(true)、不正終了(false)</returns>
        //***************************************************************************
        public bool ApplyEditValue()
        {
	        // Stops at the first item that fails; items before it have already applied their
	        // edits, and items after it are not tried.
	        foreach( ParameterChannelItemInfo ItemInfo in this ) {
		        if( !ItemInfo.ApplyEditValue() ) {
			        return false;
		        }
	        }
	        return true;
        }

        //***************************************************************************
        /// <summary>
        /// 項目のダーティフラグを取得する
        /// </summary>
        /// <returns>true(編集あり)、false(変更なし)</returns>
        //***************************************************************************
        public bool IsModified()
        {
	        // Returns on the first modified item; an empty list counts as unmodified.
	        foreach( ParameterChannelItemInfo ItemInfo in this ) {
                // The high-speed I/O confirm groups never count as modified.
                if (!(DefineUnitName.HighSpeedIO == ItemInfo.UnitKind
                    && (ItemInfo.GroupID == GroupIDHSIOInputConfirm || ItemInfo.GroupID == GroupIDHSIOOutputConfirm)
                    ))
                {
                    if (ItemInfo.IsModified())
                    {
                        return true;
                    }
                }
	        }
            return false;
        }

        //***************************************************************************
        /// <summary>
        ///  指定したアイテムIDの詳細情報アイテムデータベースの取得
        /// </summary>
        /// <param name="dwItemID">アイテムID</param>
        /// <returns>対象アイテムデータベースのオブジェクト</returns>
        //***************************************************************************
        public ParameterChannelItemInfo GetItemInfo_ItemID( uint dwItemID )
        {
	        // List.Find returns the first match, or null when no item has that ID; callers that
	        // skip a null test rely on the ID being loaded.
	        return Find(

		        delegate( ParameterChannelItemInfo ItemInfo ) {
			        return ( dwItemID == ItemInfo.ItemID );
		        }
                );
        }

        //***************************************************************************
        /// <summary>
        ///  指定したアイテムNodeIDの詳細情報アイテムデータベースの取得
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>対象アイテムデータベースのオブジェクト</returns>
        //***************************************************************************
        public ParameterChannelItemInfo GetItemInfo_NodeID( uint dwNodeID )
        {
            // With several matches the first in list order wins; value indexes are not compared by
            // this overload.
            return Find(

                delegate( ParameterChannelItemInfo ItemInfo ) {
                    // Bit-type items match any node they include, not only their primary one.
                    if( (int)ItemControlKind.ItemControlKind_Bit == ItemInfo.ItemType ||
                        (int)ItemControlKind.ItemControlKind_BitCheckBox == ItemInfo.ItemType )
                        return ( ItemInfo.IsIncludeNodeID( dwNodeID ) );
                    else
                        return ( dwNodeID == ItemInfo.NodeID );
                }
                );
        }

        //***************************************************************************
        /// <summary>
        ///  指定したアイテムNodeIDと値インデックスの詳細情報アイテムデータベースの取得
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <param name="dwValueIndex">値インデックス</param>
        /// <returns>対象アイテムデータベースのオブジェクト</returns>
        //***************************************************************************
        public ParameterChannelItemInfo GetItemInfo_NodeID( uint dwNodeID, uint dwValueIndex )
        {
            // Items other than Bit, BitCheckBox and OpenLink must match both the node ID and the
            // value index; with several matches the first wins.
            return Find(

                delegate( ParameterChannelItemInfo ItemInfo ) {
                    // OpenLink items also match by included node here, ignoring the value index.
                    if( (int)ItemControlKind.ItemControlKind_Bit == ItemInfo.ItemType ||
                        (int)ItemControlKind.ItemControlKind_BitCheckBox == ItemInfo.ItemType ||
						(int)ItemControlKind.ItemControlKind_OpenLink == ItemInfo.ItemType)
                        return ( ItemInfo.IsIncludeNodeID( dwNodeID ) );
                    else
                        return ( dwNodeID == ItemInfo.NodeID && dwValueIndex == ItemInfo.ValueIndex );
                }
                );
        }

        //***************************************************************************
        /// <summary>
        /// 指定したアイテムNodeIDの詳細情報アイテムデータベースの取得
        /// </summary>
        /// <param name="dwNodeID"></param>
        /// <returns>対象アイテムデータベースのリスト</returns>
        //***************************************************************************
        public List<ParameterChannelItemInfo> GetItemInfoList_NodeID( uint dwNodeID )
        {
		    // Returns every match, or an empty list; value indexes are not compared.
		    return FindAll(
			    delegate( ParameterChannelItemInfo ItemInfo ) {
				    if( (int)ItemControlKind.ItemControlKind_Bit == ItemInfo.ItemType ||
					    (int)ItemControlKind.ItemControlKind_BitCheckBox == ItemInfo.ItemType ||
					    (int)ItemControlKind.ItemControlKind_OpenLink == ItemInfo.ItemType)
					    return ( ItemInfo.IsIncludeNodeID( dwNodeID ) );
				    else
					    return ( dwNodeID == ItemInfo.NodeID );
			    }
			    );
        }

		//***************************************************************************
		/// <summary>
		/// ItemInfoで管理している現在値から単位文字列を設定する
		/// </summary>
		//***************************************************************************
        public void ChangeUnitItem()
        {
            // Passing false means invalid items keep their current unit strings.
            foreach( ParameterChannelItemInfo ItemInfo in this ) {
                ChangeUnitItem(ItemInfo.ItemID, false);
            }
        }

		//***************************************************************************
		/// <summary>
		/// ユニット詳細項目の単位文字列を変更する
		/// </summary>
		/// <param name="dwItemID">変更対象アイテムID</param>
		/// <param name="bRestoreDefaultValue">既定値に戻す処理からの呼出しか</param>
		//***************************************************************************
        public void ChangeUnitItem( uint dwItemID, bool bRestoreDefaultValue = false )
        {
	        ParameterChannelItemInfo OperateItemInfo;
	        if( ( OperateItemInfo = GetItemInfo_ItemID( dwItemID ) ) == null ) {
		        // No means an item concerned
		        return;
	        }

            // A restore-default call updates unit strings even while the item is invalid.
            if( !OperateItemInfo.ItemValid &&
                !bRestoreDefaultValue ) {
                return;            // 項目無効時は以降の処理をしない
            }

            List<ST_PARAM_WNDINFO_UNITSTRCTRL> pstUnitStrCtrlList = new List< ST_PARAM_WNDINFO_UNITSTRCTRL >();
		    List<uint>  adwSelectItemID_list = new List<uint>();
		    List<uint> adwChangeUnitItemID_List = new List<uint>();
		    // False means the item has no unit-string rules, which is not an error.
		    if( !OperateItemInfo.GetUnitStrCtrlInfo( ref pstUnitStrCtrlList ) ) {
				return;                // 参照なしはOK
            }

		    // Every matching rule writes its string, so when two matching rules name the same
		    // target, the later rule in the list sets the final text.
		    for( int i = 0; i < pstUnitStrCtrlList.Count; i++ ) {
			    if( IsCurValueUnitStrCtrlInfo( pstUnitStrCtrlList[i] ) ) {
			        foreach(uint Change_val in pstUnitStrCtrlList[i].dwChangeUnitItemIDList)
				    {
					    if(GetItemInfo_ItemID(Change_val) != null)
					    {
						    // Targets that are not loaded are skipped.
						    GetItemInfo_ItemID(Change_val).UnitStr = pstUnitStrCtrlList[i].szUnitStr;
					    }
				    }
				}
			}
		}

        //***************************************************************************
        /// <summary>
        /// CurValueの状態をチェックする
        /// </summary>
        /// <param name="stUnitStrCtrlInfo">CurValueの状態情報</param>
        /// <returns>true(合格)、false(不合格)</returns>
        //***************************************************************************
        private bool IsCurValueUnitStrCtrlInfo( ST_PARAM_WNDINFO_UNITSTRCTRL stUnitStrCtrlInfo )
        {
            // A rule matches when every listed item that is loaded has the paired select ID;
            // unloaded items are skipped. With items [10, 11] and selects [2, 0] it matches only
            // when item 10 selects 2 and item 11 selects 0. dwSelectItemIDList must be at least as
            // long as dwItemIDList.
            uint iSelectItemID = 0;
            uint iItemID = 0;

            // 条件テーブルチェック
            for( int i = 0; i < stUnitStrCtrlInfo.dwItemIDList.Count; i++ ) {
                // アイテム内容取得
                iItemID = stUnitStrCtrlInfo.dwItemIDList[i];
                if( GetItemInfo_ItemID( iItemID ) != null ) {
                    GetItemInfo_ItemID( iItemID ).GetValueSelectID( ref iSelectItemID );
                    // 比較
                    if( iSelectItemID != stUnitStrCtrlInfo.dwSelectItemIDList[i] ) {
                        return false;
                    }
                }
            }

            // An empty condition list also matches, so such a rule always applies.
            return true;
        }

        //***************************************************************************
        /// <summary> 
        /// 条件付き行表示の切り替え表示
        /// </summary>
        //***************************************************************************
        public void ChangeMultiValidItem()
        {
            // Every item is offered as a trigger; the single-item overload returns at once for
            // invalid ones.
            foreach( ParameterChannelItemInfo ItemInfo in this ) {
				ChangeMultiValidItem(ItemInfo.ItemID);
			}
		}

        //***************************************************************************
        /// <summary> 
        /// 指定アイテムに従属する項目の状態を変更する
        /// </summary>
        /// <param name="dwItemID">変更トリガアイテムID</param>
        //***************************************************************************
        public void ChangeMultiValidItem( uint dwItemID )
        {
            // Row rules belong to the trigger item. Each matching rule enables its valid list,
            // re-runs the rules from those items, and only then disables its invalid list, so an
            // ID in both lists ends disabled.
            ParameterChannelItemInfo OperateItemInfo;
	        if( ( OperateItemInfo = GetItemInfo_ItemID( dwItemID ) ) == null ) {
		        // 対象なし
		        return;
	        }
            if( !OperateItemInfo.ItemValid ) {
                return; // 項目無効時は以降の処理をしない
            }
            
            List<ST_PARAM_WNDINFO_MULTI_ROWCTRL> pstControlInfo = new List<ST_PARAM_WNDINFO_MULTI_ROWCTRL>();
            List<uint> adwSelectItemID_list = new List<uint>();
            List<uint> adwChangeRowItemID_list = new List<uint>();

            if( !OperateItemInfo.GetMultiRowCtrlInfo( ref pstControlInfo ) ) {
                return;                        // 参照なしはOK
            }

            // Rules are applied in list order, so a later matching rule can disable what an
            // earlier one enabled.
            for( int iCnt = 0; iCnt < pstControlInfo.Count; iCnt++ ) {
                if( IsCurValueRowCtrlInfo( pstControlInfo[iCnt] ) ) {
                    foreach( uint Change_val in pstControlInfo[iCnt].dwValidItemIDList )
                    {
                        if( GetItemInfo_ItemID( Change_val ) != null )
                        {
                            GetItemInfo_ItemID( Change_val ).ItemValid = true;
                        }
                    }

                    // Each newly valid item re-evaluates its own dependent rules.
                    foreach( uint Change_val in pstControlInfo[iCnt].dwValidItemIDList )
                    {
                        if( GetItemInfo_ItemID( Change_val ) != null )
                        {
                            // 有効となった項目について、再帰的に項目値を更新する
                            ChangeValiableItem(Change_val);
                            ChangeUnitItem(Change_val, false);
                            ChangeMultiValidItem(Change_val);
                            ChangeComboInfo(Change_val);
                        }
                    }

                    // When szInvalidItemValueList is not empty, it is index-aligned with
                    // dwInvalidItemIDList.
                    for( int iItemIDCnt = 0; iItemIDCnt < pstControlInfo[iCnt].dwInvalidItemIDList.Count; iItemIDCnt++ )
                    {
                        ParameterChannelItemInfo Control;
                        Control = GetItemInfo_ItemID( pstControlInfo[iCnt].dwInvalidItemIDList[iItemIDCnt] );
                        if( Control != null )
                        {
                            Control.ItemValid = false;

                            // 非表示の設定文字列が指定されている場合は、非表示にする場合にその文字列を表示する
                            if( 0 < pstControlInfo[iCnt].szInvalidItemValueList.Count ) {
                                Control.InvalidValue = pstControlInfo[iCnt].szInvalidItemValueList[iItemIDCnt];
                            }
                        }
                    }
                }
            }
        }

        //***************************************************************************
        /// <summary>
        /// CurValueの状態をチェックする
        /// </summary>
        /// <param name="stMultiRowCtrlInfo">CurValueの状態情報</param>
        /// <returns>true(合格)、false(不合格)</returns>
        //***************************************************************************
        private bool IsCurValueRowCtrlInfo( ST_PARAM_WNDINFO_MULTI_ROWCTRL stMultiRowCtrlInfo )
        {
            // Same matching as IsCurValueUnitStrCtrlInfo, applied to row-control conditions:
            // loaded items must all show their paired select ID, unloaded ones are skipped.
            uint iSelectItemID = 0;
            uint iItemID = 0;

            // 条件テーブルチェック
            for( int i = 0; i < stMultiRowCtrlInfo.dwItemIDList.Count; i++ ) {
                // アイテム内容取得
                iItemID = stMultiRowCtrlInfo.dwItemIDList[i];
                if( GetItemInfo_ItemID( iItemID ) != null ) {
                    GetItemInfo_ItemID( iItemID ).GetValueSelectID( ref iSelectItemID );
                    // 比較
                    if( iSelectItemID != stMultiRowCtrlInfo.dwSelectItemIDList[i] ) {
                        return false;
                    }
                }
            }

            return true;
        }

        //***************************************************************************
        /// <summary>
        /// 条件付編集可不可項目を変更する
        /// </summary>
        //***************************************************************************
        public void ChangeValiableItem()
        {
            // Every item is offered as a trigger; the single-item overload skips unknown and
            // invalid ones.
            foreach( ParameterChannelItemInfo ItemInfo in this ) {
                ChangeValiableItem(ItemInfo.ItemID);
            }
        }

        //***************************************************************************
        /// <summary>
        /// 条件付編集可不可項目を変更する
        /// </summary>
        /// <param name="dwItemID">条件項目のアイテムID</param>
        //***************************************************************************
        public virtual void ChangeValiableItem( uint dwItemID )
        {
	        // Overridable; the whole-list overload and the other rule passes all call through this
	        // method.
	        ParameterChannelItemInfo OperateItemInfo = GetItemInfo_ItemID( dwItemID );
	        if( OperateItemInfo == null ) {
                return;            // 対象なし
	        }
            if( !OperateItemInfo.ItemValid ) {
                return;                        // 項目無効時は以降の処理をしない
            }

	        ushort wCtrlType;
	        List<uint>	adwChangeItemID_list;
	        List<uint>	adwInvalidItemID_List;

	        //モードごとに表示項目を分けるための処理
	        if( m_dwNodeIDList[(int)ItemNodeIDKind.ItemNodeID_OPEN_TYPE] == OperateItemInfo.NodeID
	            || m_dwNodeIDList[(int)ItemNodeIDKind.ItemNodeID_OPEN_TYPE2] == OperateItemInfo.NodeID )
	        {
		        // OPEN_TYPE pairs with NETID, and OPEN_TYPE2 pairs with NETID2. The target is
		        // enabled only while the open type holds its default value. Both NETID items must
		        // be loaded.
		        uint dwTargetNodeID = ( m_dwNodeIDList[(int)ItemNodeIDKind.ItemNodeID_OPEN_TYPE] == OperateItemInfo.NodeID )
		                            ? m_dwNodeIDList[(int)ItemNodeIDKind.ItemNodeID_NETID]
		                            : m_dwNodeIDList[(int)ItemNodeIDKind.ItemNodeID_NETID2];
		        if( OperateItemInfo.IsDefaultValue() ) {
			        // 既定値の場合は対象項目を有効へ
			        GetItemInfo_NodeID( dwTargetNodeID ).ItemValid = true;
			        return;
		        }
		        // 既定値以外の場合は対象項目を無効へ
		        GetItemInfo_NodeID( dwTargetNodeID ).ItemValid = false;
		        return;                   // モード有効無効チェックは以降の処理をしない
	        }

	        wCtrlType = 0;
	        adwChangeItemID_list = new List<uint>();
	        adwInvalidItemID_List = new List<uint>();
	        // False means the item has no control list, and nothing changes.
	        if( !OperateItemInfo.GetCtrlItemIDList( ref wCtrlType, ref adwChangeItemID_list, ref adwInvalidItemID_List ) ) {
                return;
	        }

	        // A nonzero control type switches the reference table through an event and skips the
	        // enable and disable lists.
	        if( 0 != wCtrlType ) {
		        // 参照テーブルの指定を切り替える
		        if (m_ItemID.Equals(String.Empty))
		        {
		            m_EventTransferInstance.FireEvent(m_llElementID, EventType.EventType_ChangeReferenceTable, adwInvalidItemID_List);
		            return;
		        }
		        m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_ItemID), EventType.EventType_ChangeReferenceTable, adwInvalidItemID_List);
                return;
	        }

            // Items are marked valid before the recursion so nested rules see them as valid.
            // Recursion stops at invalid or unknown items.
            foreach( uint Change_val in adwChangeItemID_list ) {
	            if( GetItemInfo_ItemID( Change_val ) != null ) {
		            GetItemInfo_ItemID( Change_val ).ItemValid = true;
	            }
            }

            foreach( uint Change_val in adwChangeItemID_list ) {
	            if( GetItemInfo_ItemID( Change_val ) != null ) {
                    // 有効となった項目について、再帰的に項目値を更新する
                    ChangeValiableItem( Change_val );
		            ChangeUnitItem( Change_val, false );
                    ChangeMultiValidItem( Change_val );
                    ChangeComboInfo( Change_val );
	            }
            }

            // The invalid list is applied last, so it overrides an ID that is also in the change
            // list.
            foreach( uint Change_val in adwInvalidItemID_List ) {
	            if( GetItemInfo_ItemID( Change_val ) != null ) {
		            GetItemInfo_ItemID( Change_val ).ItemValid = false;
	            }
            }
        }

        //***************************************************************************
        /// <summary>
        /// ユニット詳細項目のコンボボックスの状態を変更する
        /// </summary>
        //***************************************************************************
        public void ChangeComboInfo()
        {
	        // Only Combo, ListCombo, ListComboEdit and EditCombo items have their combo rules run;
	        // other types are passed over.
	        foreach( ParameterChannelItemInfo ItemInfo in this ) {
		        switch( ItemInfo.ItemType ) {
		        case (int)ItemControlKind.ItemControlKind_Combo:
		        case (int)ItemControlKind.ItemControlKind_ListCombo:
		        case (int)ItemControlKind.ItemControlKind_ListComboEdit:
		        case (int)ItemControlKind.ItemControlKind_EditCombo:
			        ChangeComboInfo(ItemInfo.ItemID);
			        break;
		        default:
			        break;
		        }
	        }
        }

        //***************************************************************************
        /// <summary>
        /// ユニット詳細項目のコンボボックスの状態を変更する
        /// </summary>
        /// <param name="dwItemID">変更対象アイテムID</param>
        //***************************************************************************
        public void ChangeComboInfo( uint dwItemID )
        {
            // Unlike the other rule passes, this one does not skip invalid triggers.
            ParameterChannelItemInfo OperateItemInfo;
	        if( ( OperateItemInfo = GetItemInfo_ItemID( dwItemID ) ) == null ) {
		        // 対象なし
		        return;
	        }

            List<ST_PARAM_WNDINFO_COMBOCTRL> pstSetComboList = new List<ST_PARAM_WNDINFO_COMBOCTRL>();

	        if( !OperateItemInfo.GetComboCtrlInfo( ref pstSetComboList ) ) {
				return;                        // 参照なしはOK
            }

	        // Each matching rule replaces the combo list of every target; with several matching
	        // rules, the last one sets the final list.
	        for( int i = 0; i < pstSetComboList.Count; i++ ) {
		        if( IsCurValueComboCtrlInfo( pstSetComboList[i] ) ) {
			        foreach(uint CurValComboItemID in pstSetComboList[i].dwChangeComboItemIDList)
			        {
				        List<ST_PARAM_WNDINFO_COMBO> ChangeComboList = new List<ST_PARAM_WNDINFO_COMBO>();
				        // The new list is built from the target's WholeComboInfo, not from its
				        // current ComboInfo, so earlier narrowing does not compound.
				        ChangeComboList = ChangeComboCtrlInfo(CurValComboItemID, pstSetComboList[i]);

				        ParameterChannelItemInfo OperateComboItemInfo;
				        if( ( OperateComboItemInfo = GetItemInfo_ItemID( CurValComboItemID ) ) != null )
				        {
                            OperateComboItemInfo.ComboInfo = ChangeComboList;
				        }
			        }
		        }
	        }
        }

        /// <summary>
        /// CurValueの状態をチェックする
        /// </summary>
        /// <param name="stComboCtrlInfo">CurValueの状態情報</param>
        /// <returns>true(合格)、false(不合格)</returns>
        //***************************************************************************
        private bool IsCurValueComboCtrlInfo( ST_PARAM_WNDINFO_COMBOCTRL stComboCtrlInfo )
        {
            // Same matching rule as the unit-string and row conditions: loaded items must show
            // their paired select IDs, unloaded ones are skipped.
            uint iSelectItemID = 0;
            uint iItemID = 0;

            // 条件テーブルチェック
            for( int i = 0; i < stComboCtrlInfo.dwItemIDList.Count; i++ ) {
                // アイテム内容取得
                iItemID = stComboCtrlInfo.dwItemIDList[i];
                if( GetItemInfo_ItemID( iItemID ) != null ) {
                    GetItemInfo_ItemID( iItemID ).GetValueSelectID( ref iSelectItemID );
                    // 比較
                    if( iSelectItemID != stComboCtrlInfo.dwSelectItemIDList[i] ) {
                        return false;
                    }
                }
            }

            return true;
        }

        //***************************************************************************
        /// <summary>
        /// CurValueアイテムを変更する
        /// </summary>
        /// <param name="dwItemID">変更するアイテムID</param>
        /// <param name="stComboCtrlInfo">CurValueの状態情報</param>
        /// <returns>コンボボックスの選択テーブル</returns>
        //***************************************************************************
        private List<ST_PARAM_WNDINFO_COMBO> ChangeComboCtrlInfo( uint dwItemID, ST_PARAM_WNDINFO_COMBOCTRL stComboCtrlInfo )
        {
		    // An unknown target gets an empty list rather than null.
		    ParameterChannelItemInfo ItemInfo = GetItemInfo_ItemID( dwItemID );
            List<ST_PARAM_WNDINFO_COMBO> stNewComboList = new List<ST_PARAM_WNDINFO_COMBO>();

            if( ItemInfo == null ) {
                return stNewComboList;
            }

            // 参照テーブル用に項目別コンボテーブルをチェックする
            ST_PARAM_WNDINFO_COMBO stTemp;

            // CurValComb のチェック
            foreach( uint dwIndex in stComboCtrlInfo.dwComboIndexList ) {

                // 共通.項目別コンボテーブルをチェックする
                foreach( ST_PARAM_WNDINFO_COMBO stComboInfo in ItemInfo.WholeComboInfo ) {
                    // Output follows dwComboIndexList, and indexes absent from WholeComboInfo are
                    // dropped: indexes [3, 1] over entries 1, 2, 3 give entries 3 then 1.
                    if( dwIndex == stComboInfo.dwItemID ) {
                        // stTemp is filled field by field without new, so it is a value type and
                        // each Add stores its own copy.
                        stTemp.dwItemID		= stComboInfo.dwItemID;
                        stTemp.szItemName	= stComboInfo.szItemName;
                        stNewComboList.Add( stTemp );
                        break;
                    }
                }
            }

            return stNewComboList;
        }

		// シリアルCHの場合、ユニットモデルに応じてプロトコルの選択肢を絞る
		private bool ChangeSerialComboInfo(string szUnitKind)
		{
			// The key passed in is the composite unit key from BuildItemInfoArray; any other key
			// returns true without touching the entity.
			if(szUnitKind == DefineUnitName.SerialCommELVIVIA || szUnitKind == DefineUnitName.SerialCommNoStep || szUnitKind == DefineUnitName.SerialCommSLMP || szUnitKind == DefineUnitName.SerialCommModbus_RTU || szUnitKind == DefineUnitName.SerialCommProtocol)
			{
				EntityAccessor Entity;
				// 設備状態の設定
				Entity = new EntityAccessor();
				// A failed connection is the only way this method returns false.
				if(!Entity.ConnectEntity(m_llElementID, ""))
					return false;

                String unitName = Entity.GetUnitName();

                // Trimming only runs when a unit name is present and does not contain
                // SerialADPUnitName.
                if (!string.IsNullOrEmpty(unitName) && !unitName.Contains(SerialADPUnitName))
				{
					uint dwNodeID = m_dwNodeIDList[(int)ItemNodeIDCommon.ItemNodeID_Common_SerialCommNodeIDSecondChType];
					ParameterChannelItemInfo	ItemInfo = null;
					// The second-channel-type item must be loaded; it is used without a null test.
					ItemInfo = GetItemInfo_NodeID(dwNodeID);
					List < ST_PARAM_WNDINFO_COMBO > ComboList;
					ComboList = new List<ST_PARAM_WNDINFO_COMBO>();
					ComboList = ItemInfo.ComboInfo;
					// Remove indexes 7, 6 and 5 in descending order so each removal leaves the
					// lower indexes unshifted. The combo list must hold at least 8 entries.
					ComboList.RemoveAt(7);
					ComboList.RemoveAt(6);
					ComboList.RemoveAt(5);
				}
				return true;
			}
			return true;
		}
        //***************************************************************************
        /// <summary>ユニット編集画面
        /// ユニット詳細項目の数値アイテムを変更する
        /// </summary>
        //***************************************************************************
        public void ChangeCurValItem()
        {
            // Every item is offered as a trigger, including invalid ones, since the single-item
            // overload has no validity test.
            foreach( ParameterChannelItemInfo ItemInfo in this ) {
                ChangeCurValItem( ItemInfo.ItemID );
            }
        }

        //***************************************************************************
        /// <summary>
        /// ユニット詳細項目の数値アイテムを変更する
        /// </summary>
        /// <param name="dwItemID">変更対象アイテムID</param>
        //***************************************************************************
        public void ChangeCurValItem( uint dwItemID )
        {
            // Applies the current-value rules of one trigger: for each rule whose select ID equals
            // the trigger's current select ID, the target gets the rule's value, blank flag and
            // modified flag. The trigger must be loaded, as it is used without a null test.
            uint dwSelectItemID = 0;
	        ParameterChannelItemInfo OperateItemInfo = GetItemInfo_ItemID( dwItemID );
            List<ST_PARAM_WNDINFO_CURVALCTRL> pstSetCurVallList = new List<ST_PARAM_WNDINFO_CURVALCTRL>();

	        if( !OperateItemInfo.GetCurValCtrlInfo( ref pstSetCurVallList ) ) {
                return;                                 // 参照なしはOK
            }

            for( int i = 0; i < pstSetCurVallList.Count; i++ ) {
				// The trigger's select ID is read again for each rule.
				OperateItemInfo.GetValueSelectID( ref dwSelectItemID );
				if( dwSelectItemID == pstSetCurVallList[i].dwSelectItemID ) {
		            // 変更項目取得
                    ParameterChannelItemInfo Item = GetItemInfo_ItemID( pstSetCurVallList[i].dwChangeCurValItemID );
                    if( Item != null ) {

			            // Combo targets take the value as a number or, in the HighSpeedIO21001
			            // base-group case, as an entry name; edit targets take it as text; other
			            // types keep their value but still get the flags below.
			            switch( Item.ItemType ) {
                        case (int)ItemControlKind.ItemControlKind_Combo:
                        case (int)ItemControlKind.ItemControlKind_ListCombo:
                            // 位置データ以外の高速I/Oはコンボの名称で設定する
				            if( GroupIDHSIOPosBase == OperateItemInfo.GroupID
                                   && !m_bAddHighSpeedIO
                                   && "HighSpeedIO21001" == OperateItemInfo.UnitKind ) {
                                // dwCurVal is used as an index into ComboInfo, and the item is set
                                // by that entry's name.
                                int iCurval = Convert.ToInt32( pstSetCurVallList[i].dwCurVal );
					            Item.SetValueString( Item.ComboInfo[iCurval].szItemName );
				            } else {
					            // dwCurVal is written as an unsigned number, so the combo stores
					            // it directly rather than by position.
					            Item.SetEditValueUInt( Convert.ToUInt32( pstSetCurVallList[i].dwCurVal ) );
				            }
				            break;
                        case (int)ItemControlKind.ItemControlKind_Edit:
                        case (int)ItemControlKind.ItemControlKind_EditCharacter:
                        case (int)ItemControlKind.ItemControlKind_EditBitRange:
                        case (int)ItemControlKind.ItemControlKind_EditBitRangeValidity:
                        case (int)ItemControlKind.ItemControlKind_EditDouble:
                        case (int)ItemControlKind.ItemControlKind_ListEditBitRange:
                            // Edit types receive the decimal text of dwCurVal.
                            Item.SetEditValueStr( pstSetCurVallList[i].dwCurVal.ToString() );
				            break;
			            default:
				            break;
			            }

                        // The clear-string flag blanks the range-edit items after the value has
                        // been set.
                        if( true == pstSetCurVallList[i].bIsClearString ) {
                            if( (int)ItemControlKind.ItemControlKind_EditBitRangeValidity == Item.ItemType ||
                                (int)ItemControlKind.ItemControlKind_ListEditBitRange == Item.ItemType ) {
                                Item.SetEditValueStr( "" );
                            }
                        }

                        // The blank flag is copied from the rule every time, so a rule can also
                        // turn blanking off.
                        Item.ItemBlank = pstSetCurVallList[i].bDispBlank;
                        // Forcing Modified makes IsModified and RegistNodeEdittingValue pick the
                        // item up.
                        Item.Modified = true;
                    }
			    }
            }
        }

        /// <summary>
        /// Applies the unit-level row rule chosen by unit key, module type name and unit name:
        /// listed items are enabled, then the invalid list disabled, so an ID in both lists ends
        /// disabled. When no rule is found the method still returns true.
        /// </summary>
        public bool ChangeUnitValiableItem( String szUnitKind )
        {
	        ST_PARAM_WNDINFO_UNIT_ROWCTRL pstCtrlInfo = new ST_PARAM_WNDINFO_UNIT_ROWCTRL();

	        ParameterDataAccessor Parameter = new ParameterDataAccessor();
	        // A separate accessor from the build's, used only for the row-rule lookup.
	        if( !Parameter.ConnectParameterData( m_llElementID ) ) {
		        return false;
	        }

	        EntityAccessor Entity = new EntityAccessor();
	        // Connected only to read the unit name passed to the lookup.
	        if( !Entity.ConnectEntity( m_llElementID, "" ) ) {
		        return false;
	        }

            IElement Element = null;

            // 削除されたエレメントであるか確認する
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // The provider is disposed as the block ends; only the element reference is kept.
                Element = entityProvider.FindElement(m_llElementID);
            }

            // An element that has been deleted fails here before any lookup.
            if (Element == null)
            {
                return false;
            }

	        String szMoudleName;
	        String szUnitName = Entity.GetUnitName();
	        // The module name passed on is the runtime type name of the element.
	        szMoudleName = Element.GetType().Name;

	        if( Parameter.GetUnitRowCtrlInfo( szUnitKind, szMoudleName, szUnitName, ref pstCtrlInfo ) ) {

		        foreach(uint dwItem in pstCtrlInfo.dwValidItemIDList)
		        {
			        if(GetItemInfo_ItemID(dwItem) != null)
			        {
				        GetItemInfo_ItemID(dwItem).ItemValid = true;
			        }
		        }

		        foreach(uint dwItem in pstCtrlInfo.dwInvalidItemIDList )
		        {
			        if(GetItemInfo_ItemID(dwItem) != null)
			        {
				        GetItemInfo_ItemID(dwItem).ItemValid = false;
			        }
		        }
	        }

            return true;
        }

        #endregion

        #region チェック関数
        //***************************************************************************
        /// <summary>
        /// 指定したアイテムの入力値チェックを実施する
        /// </summary>
        /// <param name="dwCheckItemID">チェック対象のアイテムID</param>
        /// <param name="szInputString">入力文字列</param>
        /// <returns>正常(true)、不正(false)</returns>
        //***************************************************************************
        public bool CheckInputString( uint dwCheckItemID, ref String szInputString )
        {
            // Checks one typed value in order: reference check, parse, element operation, value
            // registration, checker, then release. The returned value is the checker result, while
            // error and warning messages are shown here. The item must be loaded.
            ParameterChannelItemInfo TargetItemInfo;
            uint ret;
            bool check;

	        TargetItemInfo = GetItemInfo_ItemID(dwCheckItemID);

            // szInputString is passed by reference to the reference check and to TryParse, so the
            // caller may get back text other than what was typed.
            if( !m_ItemRefChecker.CheckItemInput( TargetItemInfo.NodeID, ref szInputString, true, TargetItemInfo.ValueIndex ) ) {
		        return false;
	        }

            // チェッカーに与えるエラー情報の初期化
            m_CheckerAccessor.ClearResults();

            // 入力文字列からテーブル値を求める
            ret = TargetItemInfo.TryParse(szInputString, ref szInputString, true);
            // A return of 11 is not an error here. It is kept in ret so that the revise message is
            // shown after a clean check.
            if (ret != 0 && 11 != ret)
            {
                // A parse failure becomes a UI error and is shown at once, before any element work
                // starts.
                m_CheckerAccessor.MakeUIError(ret, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            // 値チェッカの準備
            if (!EntityAccessor.OperateElement(DefineElementOperateFlag.ElementOperateFlag_None, m_llElementID, TargetItemInfo.ElementName))
			{
				// No Abort is issued when the start itself fails.
				return false;
			}

			// For this node range, when the support flag is not 1, a boolean editing value is set
			// on the entity first. Both failure paths abort the element before returning.
			if (TargetItemInfo.NodeID >= 7601 && TargetItemInfo.NodeID <= 7792)
			{
				IHWInfoProvider hwInfoProvider;
				ServiceProvider serviceProvider = new ServiceProvider();
				serviceProvider.ProvideService(out hwInfoProvider);
				int iSupportFlag = hwInfoProvider.GetSupportInfo(1, 11300);

				if (1 != iSupportFlag)
				{
					EntityAccessor oEntityAccessor = new EntityAccessor();
					if (!oEntityAccessor.ConnectEntity(m_llElementID, TargetItemInfo.ElementName))
					{
						EntityAccessor.OperateElement(DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, TargetItemInfo.ElementName);
						return false;
					}

					bool bEnable = true;
					if (oEntityAccessor.SetEditingValue_Boolean(6181, ref bEnable) != 0)
					{
						EntityAccessor.OperateElement(DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, TargetItemInfo.ElementName);
						return false;
					}
				}
			}

			// 入力文字列を、編集データにセット
			if (!TargetItemInfo.RegistEditValue(szInputString))
			{
				// Each failure after a successful start ends with an Abort for the same element
				// name.
				EntityAccessor.OperateElement(DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, TargetItemInfo.ElementName);
				return false;
			}

			// The channel check runs against the value just registered on the element.
			check = m_CheckerAccessor.CheckChannelParameter(TargetItemInfo.NodeID, TargetItemInfo.ValueIndex, m_llElementID, TargetItemInfo.ElementName);
			// The FX selection check runs only for the external serial port node, and only if the
			// channel check passed.
			if (check && (NID.ExPortSerial == TargetItemInfo.NodeID))
			{
				// 増設CH での FXユニットの選択チェック
				check = m_CheckerAccessor.CheckExtendedBoardInputFXV(TargetItemInfo.NodeID, m_llElementID, TargetItemInfo.ElementName);
			}

            // エレメント解放
            EntityAccessor.OperateElement(DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, TargetItemInfo.ElementName);

            // Errors are shown whether or not check is true; the caller gets check, not IsError.
            if( m_CheckerAccessor.IsError() )       // Error
            {
                m_CheckerAccessor.ShowErrorMessage();
            }
            else
            {
                // The revise message is shown only when the checker reported no error.
                if( 11 == ret )		// 修正入力時の表示
                {
                    TargetItemInfo.ShowReviseMessage();
                }

                // 外部Serial時の入力文字列チェック
            	if (m_CheckerAccessor.IsWarning() && (NID.ExPortSerial == TargetItemInfo.NodeID))
            	{
            		// 警告
            		m_CheckerAccessor.ShowWarningMessage(0);
            	}
            }

            return check;
        }

        /// <summary>
        /// 外部SerialCHのプロトコル連動制御を行う
        /// </summary>
        public int ExtendPortNoneChangeProtocol(uint dwNodeId, string szAfterString)
        {
            // I/F設定＠プロトコルで指定されている場合は、制御を行わない
            if (CheckIsExportNoneChange(m_szUnitKind))
            {
                // Protocol linking applies only to the listed external serial unit kinds.
                return (int)ReturnCheckResult.CheckOK;
            }

            //対象NodeIDが、プロトコルのノードID以外であれば制御を行わない
            if (dwNodeId != m_dwNodeIDList[(int)ItemNodeIDCommon.ItemNodeID_Common_ExSerialCommProtocol])
            {
                // Any node other than the own-channel protocol returns CheckOK untouched.
                return (int)ReturnCheckResult.CheckOK;
            }

            // Past the guards the outcome depends on the chosen text: ELVIVIA forces the other
            // channel to None; any other choice is tried on the own channel, and the other channel
            // falls back to None only when its value is no longer offered. Returns CheckOK,
            // CheckNG or CheckHold.
            string szTargetELVIVIA = StringResource.Instance.GetString(GXW3StringID.T_ID_ELVIVIA);

            // Node ID of the other channel's protocol item; both protocol items must be loaded,
            // since their lookups are not null-tested.
            uint dwOtherChannelprotocolNodeID = m_dwNodeIDList[(int)ItemNodeIDCommon.ItemNodeID_Common_ExSerialCommOtherProtocol];
            string szAfterString2;
            string szTempString;
            ParameterChannelItemInfo checkItem;

            // 自CHをELVIVIAに変更
            if (szAfterString == szTargetELVIVIA)
            {
                // 他CHのプロトコルに "なし" をセットする
                szAfterString2 = StringResource.Instance.GetString(GXW3StringID.T_ID_None);
                szTempString = "";

                // Choosing ELVIVIA forces the other channel to None. NG means that change was
                // refused.
                ParameterChannelItemInfo itemInfo = GetItemInfo_NodeID(dwOtherChannelprotocolNodeID);
                itemInfo.SetValueString(szAfterString2);

                if (itemInfo.GetMsgNG == true)
                {
                    // スペシャルNG処理へ遷移
                    return (int)ReturnCheckResult.CheckNG;
                }

                // プロトコルの値を取得
                GetItemInfo_NodeID(dwOtherChannelprotocolNodeID).GetValueString(ref szTempString);

                // The own value is re-applied and its dependents are refreshed only if the other
                // channel really became None.
                if (szTempString == szAfterString2)
                {
                    // 値チェック
                    checkItem = GetItemInfo_NodeID(dwNodeId);
                    // The rule passes run from the own item after it takes ELVIVIA; nothing on
                    // this path puts back an earlier own value.
                    checkItem.SetValueString(szTargetELVIVIA);
                    ChangeValiableItem(checkItem.ItemID);
                    ChangeUnitItem(checkItem.ItemID, false);
                    ChangeMultiValidItem(checkItem.ItemID);
                    ChangeComboInfo(checkItem.ItemID);
                    ChangeCurValItem(checkItem.ItemID);
                }

                // 保留再表示へ
                return (int)ReturnCheckResult.CheckHold;
            }

            // 自CHをELVIVIA以外に変更
            string szNoneString = StringResource.Instance.GetString(GXW3StringID.T_ID_None);
            string szBeforeString = "";
            string szBeforeString2 = "";
            string szResultString = "";

            // 自CHのプロトコル値書き換え
            ParameterChannelItemInfo ownItemInfo = GetItemInfo_NodeID(dwNodeId);
            // The own value is set temporarily so the other channel's choices can be recomputed
            // from it.
            ownItemInfo.GetValueString(ref szBeforeString);
            ownItemInfo.SetValueString(szAfterString);

            // Example: own changes from A to B while the other holds C. If C is still offered, own
            // goes back to A and CheckOK is returned; if not, the other becomes None and CheckHold
            // is returned.
            ParameterChannelItemInfo otherItemInfo = GetItemInfo_NodeID(dwOtherChannelprotocolNodeID);
            // The other channel's value is captured before the combo rules run, so it can be
            // tested against the narrowed list.
            otherItemInfo.GetValueString(ref szBeforeString2);
            ChangeComboInfo(ownItemInfo.ItemID);

            // 他CHのプロトコル値が選択できなくなった場合は "なし" をセット
            if (!otherItemInfo.CheckComboInfo(szBeforeString2))
            {
                otherItemInfo.SetValueString(szNoneString);

                if (otherItemInfo.GetMsgNG == true)
                {
                    // 自CHのプロトコルを戻してスペシャルNGへ
                    ownItemInfo.SetValueString(szBeforeString);
                    // Combo rules are re-run after the undo so the other channel's list matches
                    // the old own value again.
                    ChangeComboInfo(ownItemInfo.ItemID);

                    // スペシャルNG処理へ遷移
                    return (int)ReturnCheckResult.CheckNG;
                }

                // 他のプロトコル値取得
                GetItemInfo_NodeID(dwOtherChannelprotocolNodeID).GetValueString(ref szResultString);

                // Dependents are refreshed only when the other channel really reads None.
                if (szResultString == szNoneString)
                {
                    // 値チェック
                    checkItem = GetItemInfo_NodeID(dwNodeId);
                    // The own value is set again before the rule passes, then reset to the old
                    // text just after them.
                    checkItem.SetValueString(szAfterString);
                    ChangeValiableItem(checkItem.ItemID);
                    ChangeUnitItem(checkItem.ItemID, false);
                    ChangeMultiValidItem(checkItem.ItemID);
                    ChangeComboInfo(checkItem.ItemID);
                    ChangeCurValItem(checkItem.ItemID);
                }

                // 自CHのプロトコルを戻して保留再表示へ
                ownItemInfo.SetValueString(szBeforeString);
                return (int)ReturnCheckResult.CheckHold;
            }

            // On every Hold and OK path the own value is put back to its previous text.
            ownItemInfo.SetValueString(szBeforeString);
            return (int)ReturnCheckResult.CheckOK;
        }
        
        /// <summary>
        /// 外部CHのプロトコル変更制御対象外の場合・戻りとして　true
        /// </summary>
        public bool CheckIsExportNoneChange(string szUnitKind)
        {
            // Returns true for units outside the list, and those units are excluded from control.
            bool bReault = true;

            // Seven external serial keys return false; any other key, including an empty one,
            // returns true.
            if (szUnitKind == DefineUnitName.ExSerialCommEasyPcLink)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.ExSerialCommParallelLink)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.ExSerialCommNoStep)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.ExSerialCommInverter)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.ExSerialCommModbus_RTU)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.ExSerialCommSLMP)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.ExSerialCommProtocol)
            {
                bReault = false;
            }
            return bReault;
        }

        /// <summary>
        /// シリアルCHの最初のプロトコルデフォルト値変更制御対象外の場合・戻りとして　true
        /// </summary>
        public bool CheckIsSerialDefaultChange(string szUnitKind)
        {
            // Same shape for seven built-in serial keys: listed keys give false, every other key
            // gives true.
            bool bReault = true;

            if (szUnitKind == DefineUnitName.SerialCommEasyPcLink)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.SerialCommParallelLink)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.SerialCommNoStep)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.SerialCommInverter)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.SerialCommModbus_RTU)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.SerialCommSLMP)
            {
                bReault = false;
            }
            else if (szUnitKind == DefineUnitName.SerialCommProtocol)
            {
                bReault = false;
            }
            return bReault;
        }

        /// <summary>
        /// シリアルCHの最初のプロトコルデフォルト値を変更する
        /// </summary>
        public bool SerialCommRestoreDefault()
        {
            // 変更制御対象外のユニットかどうか
            if (CheckIsSerialDefaultChange(m_szUnitKind))
            {
                // False means the unit is outside the list and nothing was changed.
                return false;
            }

            String szNone = StringResource.Instance.GetString(GXW3StringID.T_ID_None);
            // The item for this node must be loaded; its lookup is not null-tested.
            uint dwNodeID = m_dwNodeIDList[(int)ItemNodeIDCommon.ItemNodeID_Common_SerialCommNodeIDSecondChType];

            // For listed serial units the second channel type is set to None.
            GetItemInfo_NodeID(dwNodeID).SetValueString(szNone);

            // Returns true whatever SetValueString did with the None text.
            return true;
        }
        //***************************************************************************
        /// <summary>
        /// 指定されたアイテムIDのチェック状態をクリアする。
        /// </summary>
        /// <param name="dwCheckItemID">チェック状態をクリアするの項目のアイテムID</param>
        //***************************************************************************
        public void UpdateItemRefError( uint dwCheckItemID )
        {
	        // Only items already flagged in error are re-checked, with false as the second
	        // argument instead of the true used by CheckItemRefError. The item must be loaded.
	        ParameterChannelItemInfo TargetItemInfo;

	        TargetItemInfo = GetItemInfo_ItemID( dwCheckItemID );
	        if( TargetItemInfo.ItemError ) {
		        m_ItemRefChecker.CheckItem( TargetItemInfo.NodeID, false, TargetItemInfo.ValueIndex );
	        }
        }
        //***************************************************************************
        /// <summary>
        /// 指定されたアイテムIDの入力値チェックを実施する
        /// </summary>
        /// <param name="dwCheckItemID">チェック対処アイテムID</param>
        /// <returns>正常なら(true)、不正なら(false)</returns>
        //***************************************************************************
        public bool CheckItemRefError( uint dwCheckItemID )
        {
	        // Returns the reference checker's result for the item's node and value index; the item
	        // must be loaded.
	        ParameterChannelItemInfo TargetItemInfo;

	        TargetItemInfo = GetItemInfo_ItemID( dwCheckItemID );
            return m_ItemRefChecker.CheckItem( TargetItemInfo.NodeID, true, TargetItemInfo.ValueIndex );
        }

        //***************************************************************************
        /// <summary>
        /// ユニット用パラメータ設定の入力値チェックを実施する
        /// </summary>
        /// <param name="wGroupID">チェック対象のグループID</param>
        /// <returns>正常(true)、不正(false)</returns>
        //***************************************************************************
        public bool CheckEditValue( ushort wGroupID )
        {
            // Records node IDs already passed to CheckMultipleParameter, so each node gets that
            // check once even when several of its value indexes are in the group.
            Dictionary<uint, uint> dicCheckedNodeID = new Dictionary<uint, uint>();

            // 項目参照チェック（←この処理は高速化の為、ItemInfoStore管理に入れた）
            if( !m_ItemRefChecker.CheckGroup( wGroupID ) ) {
		        // A failed reference check returns before the checker results are cleared or any
		        // element work starts.
		        return false;
	        }

            // チェッカーに与えるエラー情報の初期化
            m_CheckerAccessor.ClearResults();
            // Only valid items of the group other than Character, Total and OtherCharacter are
            // checked and later marked.
            List<ParameterChannelItemInfo> ItemInfoList = new List<ParameterChannelItemInfo>();
            bool bRet;

            foreach( ParameterChannelItemInfo ItemInfo in this ) {
				// 選択項目以外の項目が有効かつグループのIDが一致したなら
				if( ( (int)ItemControlKind.ItemControlKind_Character != ItemInfo.ItemType )
                    && ( ItemInfo.ItemValid )
                    && ( (int)ItemControlKind.ItemControlKind_Total != ItemInfo.ItemType )
                    && ( (int)ItemControlKind.ItemControlKind_OtherCharacter != ItemInfo.ItemType )
                    && ( wGroupID == ItemInfo.GroupID ) ) {
					ItemInfoList.Add( ItemInfo );
				}
            }

            // 設備状態の設定
            if( !EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_None, m_llElementID, "" ) ) {
                // Abort is issued even when the start fails here, unlike in CheckInputString.
                EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, "" );
                return false;
            }
            // Every modified item in the whole list is registered, not only the group's, so the
            // checker sees all pending edits.
            if( !RegistNodeEdittingValue() ) {
				EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, "" );
                return false;
            }

            bRet = true;
            // Checker errors raised while registering skip the per-item checks, but the items are
            // still marked below.
            if( m_CheckerAccessor.IsError() ) {       // Error
                bRet = false;
            }
            else {
                foreach( ParameterChannelItemInfo ItemInfo in ItemInfoList ) {
                    // ビットタイプNODEのチェック
                    if( ( (int)ItemControlKind.ItemControlKind_Bit == ItemInfo.ItemType ) ||
                        ( (int)ItemControlKind.ItemControlKind_BitCheckBox == ItemInfo.ItemType ) ||
                        ( (int)ItemControlKind.ItemControlKind_OpenLink == ItemInfo.ItemType ) ) {
                        // Bit, BitCheckBox and OpenLink items check themselves instead of going
                        // through the channel checker.
                        if( !ItemInfo.CheckEditValue( true ) ) {
                            bRet = false;
                        }
                    }
                    else {
                        // チェッカーからのパラメータ情報を取得
                        if( !m_CheckerAccessor.CheckChannelParameter( ItemInfo.NodeID, ItemInfo.ValueIndex, m_llElementID, ItemInfo.ElementName ) ) {
                            bRet = false;
                        }
                        // 同一ノードの複数値チェックは一度のみ
                        if( !dicCheckedNodeID.ContainsKey( ItemInfo.NodeID ) ) {
                            // Only the key matters; the stored value index is never read.
                            dicCheckedNodeID.Add( ItemInfo.NodeID, ItemInfo.ValueIndex );
                            if( !m_CheckerAccessor.CheckMultipleParameter( ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName ) ) {
                                bRet = false;
                            }
                        }
                    }
                }
            }

	        // This overload only validates; the element is always aborted, never committed.
	        EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, "" );
	        // True shows only the first warning instead of filtering them through
	        // func_IsShowScreen.
	        ChangeErrorItems( ItemInfoList, true );
	        return bRet;
        }

        //***************************************************************************
        /// <summary>
        /// ユニット用パラメータ設定の入力値チェックを実施し、正常なら確定する
        /// </summary>
        /// <returns>正常(true)、不正(false)</returns>
        //***************************************************************************
        public bool CheckAllEditValue()
        {
            // Checks every valid item in all groups, other than Character, Total and
            // OtherCharacter, and commits the element only when all checks pass. Unlike the other
            // two overloads, OpenLink items go to the channel checker rather than checking
            // themselves.
            Dictionary<uint, uint> dicCheckedNodeID = new Dictionary<uint, uint>();

	        // 項目参照チェック（←この処理は高速化の為、ItemInfoStore管理に入れた）
	        if( !m_ItemRefChecker.CheckAll() ) {
		        return false;
	        }

            // チェッカーに与えるエラー情報の初期化
            m_CheckerAccessor.ClearResults();
            List<ParameterChannelItemInfo> ItemInfoList = new List<ParameterChannelItemInfo>();
            bool bRet;

            foreach( ParameterChannelItemInfo ItemInfo in this ) {
				// 選択項目以外の項目が有効なら
				if( ( (int)ItemControlKind.ItemControlKind_Character != ItemInfo.ItemType )
                    && ( ItemInfo.ItemValid )
                    && ( (int)ItemControlKind.ItemControlKind_Total != ItemInfo.ItemType )
                    && ( (int)ItemControlKind.ItemControlKind_OtherCharacter != ItemInfo.ItemType ) ) {
					// No group filter here, so the marking below covers every group.
					ItemInfoList.Add( ItemInfo );
				}
            }

            // 設備状態の設定
            if( !EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_None, m_llElementID, "" ) ) {
                EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, "" );
                return false;
            }
            if( !RegistNodeEdittingValue() ) {
                EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, "" );
                return false;
            }

            bRet = true;
            if( m_CheckerAccessor.IsError() ) {                                  // Error
	            bRet = false;
			}
			else {
                foreach( ParameterChannelItemInfo ItemInfo in ItemInfoList ) {
                    // Only Bit and BitCheckBox items check themselves in this method.
                    if( ( (int)ItemControlKind.ItemControlKind_Bit == ItemInfo.ItemType ) ||
                        ( (int)ItemControlKind.ItemControlKind_BitCheckBox == ItemInfo.ItemType ) ) {
                        if( !ItemInfo.CheckEditValue(true) ) {
                            bRet = false;
                        }
                    }
					else
					{
						if (!m_CheckerAccessor.CheckChannelParameter(ItemInfo.NodeID, ItemInfo.ValueIndex, m_llElementID, ItemInfo.ElementName))
						{
							bRet = false;
						}
                        // 同一ノードの複数値チェックは一度のみ
						if (!dicCheckedNodeID.ContainsKey(ItemInfo.NodeID))
						{
							dicCheckedNodeID.Add(ItemInfo.NodeID, ItemInfo.ValueIndex);
							if (!m_CheckerAccessor.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
							{
								bRet = false;
							}
						}
					}
                }
            }

            // Only this method commits, and only when every check passed.
            if( bRet ) {
	            EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Commit, m_llElementID, "" );
            }
            else {
	            EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, "" );
            }

            // False shows every warning whose node passes func_IsShowScreen.
            ChangeErrorItems( ItemInfoList, false );
            return bRet;
        }

        //***************************************************************************
        /// <summary>
        /// ユニット用パラメータ設定の入力値チェックを実施する
        /// </summary>
        /// <returns>正常(true)、不正(false)</returns>
        //***************************************************************************
        public bool CheckEditValue()
        {
            // Same checks over all groups as CheckAllEditValue, but OpenLink items check
            // themselves, and the element is always aborted.
            Dictionary<uint, uint> dicCheckedNodeID = new Dictionary<uint, uint>();

	        // 項目参照チェック（←この処理は高速化の為、ItemInfoStore管理に入れた）
	        if( !m_ItemRefChecker.CheckAll() ) {
		        return false;
	        }

            // チェッカーに与えるエラー情報の初期化
            m_CheckerAccessor.ClearResults();
            List<ParameterChannelItemInfo> ItemInfoList = new List<ParameterChannelItemInfo>();
            bool bRet;

	        foreach( ParameterChannelItemInfo ItemInfo in this ) {
				// 選択項目以外の項目が有効なら
				if( ( (int)ItemControlKind.ItemControlKind_Character != ItemInfo.ItemType )
                    && ( ItemInfo.ItemValid )
                    && ( (int)ItemControlKind.ItemControlKind_Total != ItemInfo.ItemType )
                    && ( (int)ItemControlKind.ItemControlKind_OtherCharacter != ItemInfo.ItemType ) )
                {
			        ItemInfoList.Add( ItemInfo );
		        }
	        }

	        // 設備状態の設定
            if( !EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_None, m_llElementID, "" ) ) {
                EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, "" );
                return false;
            }

            if( !RegistNodeEdittingValue() ) {
				EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, "" );
                return false;
            }

            bRet = true;
            // Error
            if (m_CheckerAccessor.IsError())
            {
                bRet = false;
            }
            else
            {
	            foreach( ParameterChannelItemInfo ItemInfo in ItemInfoList ) {

                    // ビットタイプNODEのチェック
                    if( ( (int)ItemControlKind.ItemControlKind_Bit == ItemInfo.ItemType ) ||
                        ( (int)ItemControlKind.ItemControlKind_OpenLink == ItemInfo.ItemType ) ||
                        ( (int)ItemControlKind.ItemControlKind_BitCheckBox == ItemInfo.ItemType ) ) {
                        if( !ItemInfo.CheckEditValue( true ) ) {
                            bRet = false;
                        }
                    }
                    else {
					    // チェッカーからのパラメータ情報を取得
					    if (!m_CheckerAccessor.CheckChannelParameter(ItemInfo.NodeID, ItemInfo.ValueIndex, m_llElementID, ItemInfo.ElementName))
					    {
						    bRet = false;
					    }
                        // 同一ノードの複数値チェックは一度のみ
					    if (!dicCheckedNodeID.ContainsKey(ItemInfo.NodeID))
					    {
						    dicCheckedNodeID.Add(ItemInfo.NodeID, ItemInfo.ValueIndex);
						    if (!m_CheckerAccessor.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
						    {
							    bRet = false;
						    }
					    }
                    }
				}
            }

		    // Validation only; edits are never committed here.
		    EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, "" );

            // Warnings are shown through func_IsShowScreen, as in CheckAllEditValue.
            ChangeErrorItems( ItemInfoList, false );
            return bRet;
        }

        //***************************************************************************
        /// <summary>
        /// 指定グループのエラー状態を取得
        /// </summary>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns></returns>
        //***************************************************************************
        public ushort CheckCategoryStatus( ushort wCategoryID )
        {
            // Any error wins and returns 2; otherwise any data returns 1; otherwise 0. The scan
            // stops at the first error.
            bool bDataStatus = false;						// データ状態判定用
	        bool bErrorExist = false;						// エラーの存在判定

            foreach( ParameterChannelItemInfo ItemInfo in this ) {
                // カテゴリIDの一致
                if( ( wCategoryID == ItemInfo.CategoryID )
					&& ItemInfo.ItemValid
					&& (int)ItemControlKind.ItemControlKind_Character != ItemInfo.ItemType
					&& (int)ItemControlKind.ItemControlKind_OtherCharacter != ItemInfo.ItemType ) {
                    // 高速I/Oの入出力連動確認グループは除く
                    if( !( DefineUnitName.HighSpeedIO == ItemInfo.UnitKind
                        && ( ItemInfo.GroupID == GroupIDHSIOInputConfirm || ItemInfo.GroupID == GroupIDHSIOOutputConfirm ) ) ) {
                        // Status values other than 1 and 2 leave both flags unchanged.
                        ushort wRet = ItemInfo.CheckDataStatus();
                        if( 1 == wRet ) {
                            bDataStatus = true;
                        }
                        if( 2 == wRet ) {
                            bErrorExist = true;
                            break;
                        }
                    }
                }
            }
	        if (bErrorExist){
		        return 2;
	        }
	        if (bDataStatus){
		        return 1;
	        }
	        return 0;
        }

        //***************************************************************************
        /// <summary>
        /// グループIDの取得
        /// </summary>
        /// <returns></returns>
        //***************************************************************************
        public ushort GetDispGroupID()
        {
            int iIndex;
            iIndex = FindIndex( delegate( ParameterChannelItemInfo ItemInfo ) {
                // Returns the group of the first laid-out item, or 0 when nothing has a row.
                return ( -1 != ItemInfo.DispRow );
            } );
            if( -1 == iIndex ) {
                return 0;
            }
            // The index comes from FindIndex, so it is in range whenever it is not -1.
            return ( this[iIndex].GroupID );
        }

        //***************************************************************************
        /// <summary>
        /// 表示中のパーツエディタの入力値チェックを実施する
        /// </summary>
        /// <param name="DispControl">表示中のコントロール</param>
        /// <returns>正常(true)、不正(false)</returns>
        //***************************************************************************
        public bool CheckEditValue( Control DispControl )
        {
            // The cast throws if the control is not an IPartsEditorControl; the null check only
            // covers a null argument.
            IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)DispControl;
            if( PartsEditorCtrl == null ) {
                return false;
            }

            // チェッカーに与えるエラー情報の初期化
            m_CheckerAccessor.ClearResults();
            // Results are cleared first, so the checker holds only what this editor reports; false
            // is passed as its first argument.
            return PartsEditorCtrl.CheckEditValue( false, m_CheckerAccessor );
        }

        //***************************************************************************
        /// <summary>
        /// 貼り付け文字列の値チェックを実施する
        /// </summary>
        /// <param name="dwCheckItemID">チェック対象のアイテムID</param>
        /// <param name="szPasteString">貼り付け文字列</param>
        /// <returns>正常(true)、不正(false)</returns>
        //***************************************************************************
        public bool CheckPasteString( uint dwCheckItemID, string szPasteString )
        {
            // Checks one pasted value like CheckInputString, but without the reference check
            // (RefCheckPasteString does that), without showing errors and without the revise
            // message. The item must be loaded.
            ParameterChannelItemInfo TargetItemInfo = GetItemInfo_ItemID( dwCheckItemID );
            bool check;

            // チェッカーに与えるエラー情報の初期化
            m_CheckerAccessor.ClearResults();

            // 貼り付け文字列からテーブル値を求める
            uint ret = TargetItemInfo.TryParse( szPasteString, ref szPasteString, false );
            // Unlike typed input, paste accepts only a result of 0; 11 also rejects the paste.
            if( ret != 0 ) {
                return false;
            }

            // 値チェッカの準備
            if( !EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_None, m_llElementID, TargetItemInfo.ElementName ) ) {
                // A failed start returns without Abort.
                return false;
            }

            // Same node-range preparation as in CheckInputString.
            if( TargetItemInfo.NodeID >= 7601 && TargetItemInfo.NodeID <= 7792 ) {
                IHWInfoProvider hwInfoProvider;
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService( out hwInfoProvider );
                int iSupportFlag = hwInfoProvider.GetSupportInfo( 1, 11300 );

                if( 1 != iSupportFlag ) {
                    EntityAccessor oEntityAccessor = new EntityAccessor();
                    if( !oEntityAccessor.ConnectEntity( m_llElementID, TargetItemInfo.ElementName ) ) {
                        EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, TargetItemInfo.ElementName );
                        return false;
                    }

                    bool bEnable = true;
                    if( oEntityAccessor.SetEditingValue_Boolean( 6181, ref bEnable ) != 0 ) {
                        EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, TargetItemInfo.ElementName );
                        return false;
                    }
                }
            }

            // 貼り付け文字列を、編集データにセット
            if( !TargetItemInfo.RegistEditValue( szPasteString ) ) {
                EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, TargetItemInfo.ElementName );
                return false;
            }

            check = m_CheckerAccessor.CheckChannelParameter( TargetItemInfo.NodeID, TargetItemInfo.ValueIndex, m_llElementID, TargetItemInfo.ElementName );
            if( check && NID.ExPortSerial == TargetItemInfo.NodeID ) {
                // 増設CH での FXユニットの選択チェック
                check = m_CheckerAccessor.CheckExtendedBoardInputFXV( TargetItemInfo.NodeID, m_llElementID, TargetItemInfo.ElementName );
            }

            // エレメント解放
            EntityAccessor.OperateElement( DefineElementOperateFlag.ElementOperateFlag_Abort, m_llElementID, TargetItemInfo.ElementName );

            // Only warnings for the external serial port node are shown; errors are not shown
            // here.
            if( m_CheckerAccessor.IsWarning() && NID.ExPortSerial == TargetItemInfo.NodeID ) {
                // 警告
                m_CheckerAccessor.ShowWarningMessage( 0 );
            }
            return check;
        }

        //***************************************************************************
        /// <summary>
        /// 貼り付け文字列の項目参照チェックを実施する
        /// </summary>
        /// <param name="dwCheckItemID">チェック対象のアイテムID</param>
        /// <param name="szPasteString">貼り付け文字列</param>
        /// <returns>正常(true)、不正(false)</returns>
        //***************************************************************************
        public bool RefCheckPasteString( uint dwCheckItemID, string szPasteString )
        {
            ParameterChannelItemInfo TargetItemInfo = GetItemInfo_ItemID( dwCheckItemID );
            // The checker receives the string by reference, but any rewrite stays local; only the
            // result reaches the caller.
            if( !m_ItemRefChecker.CheckItemInput( TargetItemInfo.NodeID, ref szPasteString, true, TargetItemInfo.ValueIndex ) ) {
                return false;
            }
            return true;
        }

        //***************************************************************************
        /// <summary>
        /// 合計項目の値を参照項目から再計算する
        /// </summary>
        //***************************************************************************
        public void UpdateTotalItem()
        {
            // Every Total item recomputes its value from its TotalInfo entries; each referenced
            // item must be loaded.
            foreach( ParameterChannelItemInfo ItemInfo in this ) {
				if( (int)ItemControlKind.ItemControlKind_Total == ItemInfo.ItemType ) {
                    uint dwTempNum = 0;

                    foreach( ST_PARAM_WNDINFO_TOTALINFO ItemInfoList in ItemInfo.TotalInfo ) {
                        ParameterChannelItemInfo TotalItemInfo = GetItemInfo_ItemID( ItemInfoList.dwItemID );

                        uint dwTemp = 0;
                        if( uint.TryParse( TotalItemInfo.GetClipString(), out dwTemp ) ) {
                            // Each referenced value is scaled by its unit factor and the cast
                            // truncates the fraction. For example, 12 with a factor of 0.5 adds 6,
                            // and 3 with 0.5 adds 1. Values that do not parse as uint add nothing.
                            dwTemp = (uint)( dwTemp * ItemInfoList.dbItemUnit );
                            dwTempNum += dwTemp;
                        }
                    }

                    // The total is written even when it is 0 because nothing parsed.
                    ItemInfo.SetValueString( dwTempNum.ToString() );
                }
            }
        }

        /// <summary>
        /// Sets the Modbus defaults of the current unit from table cells at each item's display row
        /// and column. Under pattern 1 the flag picks the alternative table for the three Modbus
        /// keys; otherwise only the two IQR keys are handled and the flag is ignored.
        /// </summary>
        public void SetDefaultValue(bool FX3UFlg)
        {

            if (1 == m_iPattern)
            {
				// ユニットにより編集エリアのパターンが異なる場合の処理を追加
                if ("SerialCommModbus_RTU3101" != m_szUnitKind
                    &&  "EthernetPort1401" != m_szUnitKind
                    &&  "ExSerialCommModbus_RTU3101" != m_szUnitKind)
                {
                    // Modbusユニットでない場合
                    return;
                }
                // The range 1100 to 1308 inclusive covers 209 IDs, all expected to be loaded.
                for (uint dwItemID = ItemIDModbusStart; dwItemID <= ItemIDModbusEnd; dwItemID++)
                {
                    // データベースから値を抜いて設定
                    ParameterChannelItemInfo ItemInfo = GetItemInfo_ItemID(dwItemID);

                    // Character and OtherCharacter items are skipped; every ID in the range must
                    // be loaded.
                    if (((int)ItemControlKind.ItemControlKind_Character != ItemInfo.ItemType) &&
                        ((int)ItemControlKind.ItemControlKind_OtherCharacter != ItemInfo.ItemType))
                    {
                        // Modbusユニットの情報が記載された二次元配列取得
                        List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> stBuiltInArrayInstance;

                        if (FX3UFlg == true)
                        {
                            // The table is fetched again for each item; GetBuiltInUnitArray
                            // returns the stored list, so no copy is made.
                            stBuiltInArrayInstance = GetBuiltInUnitArray((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_ModbusFX3UDefaultValue);
                            // Defaults are read by display row and column, so layout must come
                            // first.
                            ItemInfo.DefaultValue = BuiltInArray.GetString(stBuiltInArrayInstance, ItemInfo.DispRow, ItemInfo.DispCol);
                            ItemInfo.SetDefaultItem();
                        }
                        else
                        {
                            //デフォルト値の設定
                            stBuiltInArrayInstance = GetBuiltInUnitArray((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_ModbusDeviceDefaultValue);

                            ItemInfo.DefaultValue = BuiltInArray.GetString(stBuiltInArrayInstance, ItemInfo.DispRow, ItemInfo.DispCol);

                            //デフォルト値をもとに値設定
                            ItemInfo.SetDefaultItem();
                        }
                    }

                }
                return;
            }

            // IQR系専用ユニット
            if (("ENCPUEther21804" != m_szUnitKind) && ("RJ71EN7121804" != m_szUnitKind) )
            {
                // Modbusユニットでない場合
                return;
            }

            // Same range as ClearValue, read from the IQR default table that GetBuiltInUnitDB
            // loaded.
            for (uint dwItemID = ItemIDIQRModbusStart; dwItemID <= ItemIDIQRModbusEnd; dwItemID++)
            {
                // データベースから値を抜いて設定
                ParameterChannelItemInfo ItemInfo = GetItemInfo_ItemID(dwItemID);

                if (((int)ItemControlKind.ItemControlKind_Character != ItemInfo.ItemType) &&
                    ((int)ItemControlKind.ItemControlKind_OtherCharacter != ItemInfo.ItemType))
                {
                    // Modbusユニットの情報が記載された二次元配列取得
                    List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> stBuiltInArrayInstance;

                    //デフォルト値の設定
                    stBuiltInArrayInstance = GetBuiltInUnitArray((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_IQR_ModbusDefaultValue);

                    ItemInfo.DefaultValue = BuiltInArray.GetString(stBuiltInArrayInstance, ItemInfo.DispRow, ItemInfo.DispCol);

                    //デフォルト値をもとに値設定
                    ItemInfo.SetDefaultItem();
                }

            }
        }

        public ParameterChannelItemRefChecker GetItemDictionary()
        {
            // Returns the reference checker itself, so callers share its state with this
            // controller.
            return m_ItemRefChecker;
        }
        #endregion

        #region private用の関数

        //***************************************************************************
        /// <summary>
        /// 詳細情報アイテムのインスタンスを生成する
        /// </summary>
        /// <param name="stWndInfo">生成するための情報</param>
        /// <param name="llElementID">パラメータ格納先のアドレス</param>
        /// <param name="ContainerCtrl">子パネルコンテナ</param>
        /// <returns>生成したインスタンス</returns>
        //***************************************************************************
        virtual protected ParameterChannelItemInfo CreateItemInfo( ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo, ulong llElementID, Control ContainerCtrl )
        {
            // Creation hook used by both builds; an override can return its own item types or null
            // to skip a definition.
            return ParameterChannelItemInfo.CreateItemInfo( stWndInfo, llElementID, ContainerCtrl, m_EventTransferInstance );
        }

        //***************************************************************************
        /// <summary>
        /// 高速I/Oユニットのノード情報を取得する
        /// </summary>
        /// <param name="szNodeIDType">"positiondata"</param>
        /// <param name="stHighSpeedIONodeIDList">NodeIDリスト</param>
        /// <returns>正常終了(true)、不正終了(false)</returns>
        //***************************************************************************
        public bool GetHighSpeedIONodeIDList( String szNodeIDType, ref List<Tuple<uint, ushort>> stHighSpeedIONodeIDList )
        {
	        ParameterDataAccessor									ParameterDataAcs;
	        List<ST_PARAM_WNDINFO_HIGHSPEEDIONODEID>	stParamWndInfoHSIONodeId = new List< ST_PARAM_WNDINFO_HIGHSPEEDIONODEID >();

	        ParameterDataAcs = new ParameterDataAccessor();
	        // On a failed connection the caller's list is left as it was.
	        if( false == ParameterDataAcs.ConnectParameterData( m_llElementID ) ) {
                return false;
	        }

            // Cleared only after the connection succeeds; a failed fetch after this leaves it
            // empty.
            stHighSpeedIONodeIDList.Clear();

            // ユニットのノードID取得
	        if( !ParameterDataAcs.GetHighSpeedIONodeIDList( szNodeIDType, ref stParamWndInfoHSIONodeId ) ) {
		        return false;
	        }

            // Listをタプルに変えたものに詰め替える
            foreach( ST_PARAM_WNDINFO_HIGHSPEEDIONODEID stHighSpeedIONodeID in stParamWndInfoHSIONodeId ) {
                // Each tuple holds the node ID and its value count.
                Tuple<uint, ushort> stTuple = new Tuple<uint, ushort>( stHighSpeedIONodeID.dwNodeID, stHighSpeedIONodeID.wValueCount );
                stHighSpeedIONodeIDList.Add( stTuple );
            }

            return true;
        }

        //***************************************************************************
        /// <summary>
        /// ユニット詳細画面に約する配列情報を取得する
        /// </summary>
        /// <param name="wArrayType">要求データのタイプ</param>
        /// <returns>ユニット詳細画面に約する配列情報</returns>
        //***************************************************************************
        public List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> GetBuiltInUnitArray( ushort wArrayType )
        {
            // An unknown type returns an empty list. Known types return the stored member list
            // itself.
            List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> stBuiltInArrayInstance = new List<ST_PARAM_WNDINFO_BUILTINUNITARRAY>();

	        switch( wArrayType ) {
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_ModbusDeviceDefaultValue:
		        stBuiltInArrayInstance = m_stModbusDeviceDefaultValue;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_ModbusFX3UDefaultValue:
		        stBuiltInArrayInstance = m_stModbusFX3UDefaultValue;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_InputCheckItemID:
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWInputCheckItemID:
		        stBuiltInArrayInstance = m_stInputCheckItemID;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_OutputCheckItemID:
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWOutputCheckItemID:
		        stBuiltInArrayInstance = m_stOutputCheckItemID;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_InputRepeatCheckMatrix:
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWInputRepeatCheckMatrix:
		        stBuiltInArrayInstance = m_stInputRepeatCheckMatrix;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_OutputRepeatCheckMatrix:
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWOutputRepeatCheckMatrix:
		        stBuiltInArrayInstance = m_stOutputRepeatCheckMatrix;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOCounterMap:
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOCounterMap_AddPLSW:
		        stBuiltInArrayInstance = m_HighSpeedIOCounterMap;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOLongCounterMap:
		        stBuiltInArrayInstance = m_HighSpeedIOCounterLongMap;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOLongCounterMap_EnhanceCntStd:
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOLongCounterMap_EnhureCntStdAddPLSW:
		        stBuiltInArrayInstance = m_HighSpeedIOCounterCntStdMap;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_IQR_ModbusDefaultValue:
		        // Returns the same list as the pattern-1 device defaults, since both kinds load
		        // into that member.
		        stBuiltInArrayInstance = m_stModbusDeviceDefaultValue;
		        break;
	        case (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_IQR_ModbusClearValue:
		        stBuiltInArrayInstance = m_stModbusClearValue;
		        break;
	        default:
		        break;
	        }
            return stBuiltInArrayInstance;
        }
        #endregion

        /// <summary>
        /// Fills the item's description format with one value per reference item, chosen by the
        /// paired input-type token. A count mismatch or an unloaded reference item returns the
        /// unformatted text; the described item must be loaded.
        /// </summary>
        public string SetDescription( uint dwItemID )
        {
            string szDescription = "";
            ParameterChannelItemInfo DescriptionItemInfo = GetItemInfo_ItemID( dwItemID );
            string szValue = "";
            double dblTemp = 10.0;  // 小数点位置変換用
            double dblOffset = 1.0; // %付きアイテム最小値算出用
            double dRet = 0.0;           // 小数点位置変換後の値計算用
            int iOneString = 2;     // 【<値>％】の末尾文字削除用
            List<object> stSrcList = new List<object>();

            List<uint> RefItemIDList = new List<uint>();
            RefItemIDList = DescriptionItemInfo.DescriptionRefItemIDList;
            List<string> InputTypeList = new List<string>();
            InputTypeList = DescriptionItemInfo.DescriptionInputTypeList;

            // Raw format text, returned unchanged on every early exit.
            szDescription = DescriptionItemInfo.GetDescription();

            // 参照アイテムと入力タイプの数が一致しなければ、リターンする。
            if( RefItemIDList.Count != InputTypeList.Count )
            {
                return szDescription;
            }

            for( int i = 0; i < RefItemIDList.Count; i++ )
            {
                ParameterChannelItemInfo RefItemInfo = new ParameterChannelItemInfo(m_EventTransferInstance);
                RefItemInfo = GetItemInfo_ItemID( RefItemIDList[i] );

                if( null == RefItemInfo )
                {
                    return szDescription;
                }

                /*======================================================================
                【値取得型】
                    ・参照アイテムの値をDescriptionファイルにセットする
                      （制御データ格納用の％は除去し、文字列の形で渡す）
                    ・小数点以下がある場合は、小数点位置を考慮した値をセットする
                 =======================================================================
                    　　・　参照アイテムのMIN・MAX値をDescriptionファイルにセットする
                     *      （制御データから演算し、小数点位置を考慮した値をセットする
                 =======================================================================
                    　　・　参照アイテムのMIN値+1・MAX値-1をDescriptionファイルにセットする
                     *      （制御データから演算し、小数点位置を考慮した値をセットする
                 =======================================================================
                    　　・　MIN値はどの値を渡すと制御上指定下限以下になるのかを渡す
                     *      （小数点位置を考慮）
                 =======================================================================
                    　　・　MAX値はどの値を渡すと制御上指定上限以上になるのかを渡す
                     *      （小数点位置を考慮）
                 =======================================================================
                 */
                if( "$Value" == InputTypeList[i] )
                {
                    RefItemInfo.GetValueString( ref szValue );
                    // ％付きの場合は、【<値>％】の末尾文字を削除する
                    if( ( DefineUnitName.AnalogPT == DescriptionItemInfo.UnitKind ) || ( DefineUnitName.AnalogTC == DescriptionItemInfo.UnitKind ) )
                    {
                        // For AnalogPT and AnalogTC the last two characters of the shown value are
                        // stripped before it goes into the description.
                        szValue = szValue.Substring( 0, szValue.Length - iOneString );
                    }
                }
                else if( "$UnitStr" == InputTypeList[i] )
                {
                    // "$UnitStr" passes the reference item's unit string as shown.
                    szValue = RefItemInfo.UnitStr;
                }
                else if( "$MinValue" == InputTypeList[i]
                      || "$MaxValue" == InputTypeList[i] )
                {
                    // The range lookup uses the reference item's node and current select ID, the
                    // described item's node, and the node and select ID of the item named by
                    // UnitStrItemID; that last item must be loaded.
                    uint dwNodeID = RefItemInfo.NodeID;                         // ノードID取得
                    uint dwCurVal = 0;
                    RefItemInfo.GetValueSelectID( ref dwCurVal );       // 現在値取得

                    uint dwDisNodeID = DescriptionItemInfo.NodeID;    // 説明対象のノードID取得

                    // 単位チェック用アイテム取得
                    uint dwUnitStrItemID = DescriptionItemInfo.UnitStrItemID;
                    ParameterChannelItemInfo UnitStrItemInfo = new ParameterChannelItemInfo(m_EventTransferInstance);
                    UnitStrItemInfo = GetItemInfo_ItemID( dwUnitStrItemID );
                    uint dwUnitNodeID = UnitStrItemInfo.NodeID;            // 単位チェック用ノードID取得
                    uint dwUnitCurVal = 0;                                 // 現在値格納用
                    UnitStrItemInfo.GetValueSelectID( ref dwUnitCurVal );  // 現在値取得

                    ST_PARAM_WNDINFO_INTRANGECTRL	stIntInfo;
                    stIntInfo = new ST_PARAM_WNDINFO_INTRANGECTRL();

                    ParameterDataAccessor ParameterDataAcs;
                    ParameterDataAcs = new ParameterDataAccessor();
                    if( !ParameterDataAcs.ConnectParameterData( m_llElementID ) )
                        return szDescription;

                    // A failed connection or lookup returns the unformatted text, even when
                    // earlier tokens already produced values.
                    if( !ParameterDataAcs.GetIntRangeCtrlInfo( dwNodeID, dwCurVal, dwDisNodeID, dwUnitNodeID, dwUnitCurVal, ref stIntInfo ) )
                        return szDescription;

                    if( "$MinValue" == InputTypeList[i] )
                    {
                        // 小数点以下の設定がある場合は、演算して値を戻す
                        if( 0 < DescriptionItemInfo.DecPlace )
                        {
                            // The value is always divided by 10, whatever DecPlace is; DecPlace
                            // only sets how many digits are printed. For example, 255 with
                            // DecPlace 1 gives "25.5", and with DecPlace 2 gives "25.50".
                            dRet = stIntInfo.dwMinValue / dblTemp;
                            szValue = dRet.ToString("F" + DescriptionItemInfo.DecPlace.ToString(), NumberFormat.DefaultInfo);
                        }
                        else
                        {
                            // For this node, under the add flag, the minimum is replaced with 1
                            // before it is shown.
                            if( m_bAddHighSpeedIO && 14915 == dwNodeID )
                            {
                                stIntInfo.dwMinValue = 1;
                            }
                            szValue = Convert.ToString(stIntInfo.dwMinValue);
                        }
                    }
                    else
                    {
                        // 小数点以下の設定がある場合は、演算して値を戻す
                        if( 0 < DescriptionItemInfo.DecPlace )
                        {
                            // Same scaling as the minimum: divide by 10, then format to DecPlace
                            // digits.
                            dRet = stIntInfo.dwMaxValue / dblTemp;
                            szValue = dRet.ToString("F" + DescriptionItemInfo.DecPlace.ToString(), NumberFormat.DefaultInfo);
                        }
                        else
                        {
                            // Without decimal places the maximum is printed as a plain integer.
                            szValue = Convert.ToString(stIntInfo.dwMaxValue);
                        }
                    }
                }
                else if( "$MinChgValue" == InputTypeList[i] )
                {
                    // "$MinChgValue": the shown text must parse as an int; "10" becomes "11".
                    RefItemInfo.GetValueString( ref szValue );
                    // 設定下限値より一つ大きい値を渡す
                    szValue = Convert.ToString(Convert.ToInt32(szValue) + 1);
                }
                else if( "$MaxChgValue" == InputTypeList[i] )
                {
                    // "$MaxChgValue": the shown text must parse as an int; "10" becomes "9".
                    RefItemInfo.GetValueString( ref szValue );
                    // 設定上限値より一つ小さい値を渡す
                    szValue = Convert.ToString(Convert.ToInt32(szValue) - 1);
                }
                else if( "$PointMinValue" == InputTypeList[i] )
                {
                    RefItemInfo.GetValueString( ref szValue );
                    // %は除去して別の方法で渡す
                    szValue = szValue.Substring( 0, szValue.Length - iOneString );
                    // Add one step of 0.1 (dblOffset / dblTemp), for example 12.5 becomes 12.6.
                    szValue = Convert.ToString(Convert.ToDouble(szValue, NumberFormat.DefaultInfo) + dblOffset / dblTemp, NumberFormat.DefaultInfo);
                }
                else if( "$PointMaxValue" == InputTypeList[i] )
                {
                    RefItemInfo.GetValueString( ref szValue );
                    // %は除去して別の方法で渡す
                    szValue = szValue.Substring( 0, szValue.Length - iOneString );
                    // Subtract one step of 0.1, for example 12.5 becomes 12.4.
                    szValue = Convert.ToString(Convert.ToDouble(szValue, NumberFormat.DefaultInfo) - dblOffset / dblTemp, NumberFormat.DefaultInfo);
                }

                // Values are collected in reference order and fill {0}, {1} and so on; "Range {0}
                // to {1}" with "0" and "100" gives "Range 0 to 100".
                stSrcList.Add( szValue );
            }

            // Description形式に文字列を変換する。
            szDescription = string.Format( szDescription, stSrcList.ToArray() );

            return szDescription;
        }

        /// <summary>
        /// 高速カウンターのスペック方式を取得する
        /// </summary>
        /// <returns>スペック方式</returns>
        public uint GetHSCounterSpecMethod()
        {
            // Returns 0 when no item carries the specify-method node; needs m_dwNodeIDList from a
            // build.
            uint dwHSCounterSpecMethodValue = 0;
            uint dwHSCounterSpecMethodNodeID = m_dwNodeIDList[(int)ItemNodeIDKind.ItemNodeID_HighSpeedCounterSpecifyMethod];

	        if( GetItemInfo_NodeID( dwHSCounterSpecMethodNodeID ) != null ) {
                dwHSCounterSpecMethodValue = GetItemInfo_NodeID( dwHSCounterSpecMethodNodeID ).GetEditValueUInt();
            }

            return dwHSCounterSpecMethodValue;
        }

        /// <summary>
        /// レポート一括表示用の配置情報を収集する
        /// </summary>
        /// <param name="ItemInfoList">対象配置情報</param>
        /// <param name="szElementNameList">収集した情報</param>
        public void CollectChildElementName(List<ParameterChannelItemInfo> ItemInfoList, ref List<String> szElementNameList)
        {
            // The output list is cleared first, so its earlier contents are lost.
            szElementNameList.Clear();

            // Collects distinct non-empty element names in first-seen order.
            foreach (ParameterChannelItemInfo ItemInfo in ItemInfoList)
            {
                // 配下とするエレメントは、エレメント名が定義されていること。
                if (!string.IsNullOrEmpty(ItemInfo.ElementName))
                {
                    // 収集した情報の中にリストにあるエレメント名があるか
                    int iIndex = szElementNameList.FindIndex(delegate(string ElementName)
                    {
                        return (ElementName == ItemInfo.ElementName);
                    }
                        );

                    // リストになければ、保存情報に追加
                    if (-1 == iIndex)
                    {
                        szElementNameList.Add(ItemInfo.ElementName);
                    }
                }
            }
        }

        #region 編集処理
        /// <summary>
        /// 編集された項目の値を編集データに登録する
        /// </summary>
        /// <returns>正常(true)、不正(false)</returns>
        public bool RegistNodeEdittingValue()
        {
            // Character, OtherCharacter and unmodified items are not registered; an empty list
            // returns true.
            bool bResult = true;
	        foreach( ParameterChannelItemInfo ItemInfo in this ) {
				if (ItemInfo.ItemType != (int)ItemControlKind.ItemControlKind_Character
					&& ItemInfo.ItemType != (int)ItemControlKind.ItemControlKind_OtherCharacter
					&& ItemInfo.IsModified() && !ItemInfo.RegistEditValue() ) {
					bResult = false;
					// Registration stops at the first item that fails.
					break;
				}
            }
            return bResult;
        }

        /// <summary>
        /// チェック後のエラー項目を表示する。
        /// </summary>
        /// <param name="CheckItemInfoList">検索対象のリスト</param>
        /// <param name="bCheckType">警告を先頭のみ表示するか</param>
        public void ChangeErrorItems( List<ParameterChannelItemInfo> CheckItemInfoList, bool bCheckType )
        {
            // Marks each checked item from the checker's error list, then shows the first error
            // with a jump event, or shows warnings when there is no error.
            List<ST_PARAM_CHECKRESULT>	pstErrorInfoList;
            Int32 iIndex;

	        pstErrorInfoList = new List< ST_PARAM_CHECKRESULT >();
            // The list is read once and searched for every item.
            m_CheckerAccessor.GetErrorInfoList( ref pstErrorInfoList );

	        // 「エラーあり」が存在したら、存在した旨を戻して
	        // 行そのものが存在したらグレーアウトの記述をし
	        // 項目が存在したら赤枠線を記述する様にしていく
	        foreach( ParameterChannelItemInfo Item in CheckItemInfoList ) {
				// Example: an item at node 50, index 2 is flagged by a result (50, 2) or (50, 0),
				// but not by (50, 1).
				if (0 < Item.ValueIndex)
                {
                    // チェッカー構造体の検索
                    iIndex = pstErrorInfoList.FindIndex(delegate(ST_PARAM_CHECKRESULT stCheckInfo)
                    {
                        // An item with a value index matches a result for the same index, or a
                        // node-wide result with index 0.
                        return ((stCheckInfo.dwChkNodeID == Item.NodeID) && ((stCheckInfo.dwValueIndex == Item.ValueIndex) || (stCheckInfo.dwValueIndex == 0)));
                    }
                    );

                    if (-1 == iIndex)
                    {
						Item.ItemError = false;
                    }
                    else
                    {
						Item.ItemError = true;
                    }

                }
                else
                {
                    // Items without a value index match any result on their node.
                    iIndex = pstErrorInfoList.FindIndex(delegate(ST_PARAM_CHECKRESULT stCheckInfo)
                    {
                        return (stCheckInfo.dwChkNodeID == Item.NodeID);
                    }
                    );

                    if (-1 == iIndex)
                    {
						Item.ItemError = false;
                    }
                    else
                    {
						Item.ItemError = true;
                    }

                }
	        }

            // When the checker reports IsError, the list read above is expected to hold at least
            // one entry.
            if (m_CheckerAccessor.IsError())         // エラー
            {
                // The first error result decides where the temp-item-move event points.
                ST_PARAM_CHECKRESULT stDetailStatus = pstErrorInfoList[0];
                ParamEventArgs Par = new ParamEventArgs();
                // The jump event carries the first result's node, sub-info, error code and value
                // index.
                Par.dwParam1 = stDetailStatus.dwChkNodeID;
                Par.dwParam2 = stDetailStatus.dwSubInfo;
                Par.dwParam3 = stDetailStatus.dwSubInfo2;
                Par.bParam1 = true;
                Par.iParam1 = stDetailStatus.iErrorCode;
                Par.iParam2 = (int)stDetailStatus.dwValueIndex;
                if (m_ItemID.Equals(String.Empty))
                {
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.EventType_TempItemMove, Par);
                }
                else
                {
                    m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_ItemID), EventType.EventType_TempItemMove, Par);
                }

                m_CheckerAccessor.ShowErrorMessage();
            }
            else if( m_CheckerAccessor.IsWarning() ) {        // 警告
	            // With bCheckType only the first warning is shown. Otherwise every warning whose
	            // node passes func_IsShowScreen is shown, so that delegate must be set before this
	            // path runs.
	            if (bCheckType)
	            {
		            m_CheckerAccessor.ShowWarningMessage( 0 );
	            }
	            else
	            {
					// 警告が複数ある場合に対応(画面切り替え時に警告が複数上がった場合、警告メッセージが棄却されてしまう為改修)
					List<ST_PARAM_CHECKRESULT> pstWarningResultList = new List<ST_PARAM_CHECKRESULT>();
					m_CheckerAccessor.GetAllWarningResult(ref pstWarningResultList);
					// The index i is the warning's position in the checker's list and is passed
					// straight to ShowWarningMessage.
					for (int i = 0; i < pstWarningResultList.Count; i++)
					{
						if (func_IsShowScreen(pstWarningResultList[i].dwChkNodeID))
						{
							m_CheckerAccessor.ShowWarningMessage(i);
						}
					}
				}
            }
        }

		//***************************************************************************
		/// <summary>
		/// ユニット編集画面が開いた時の処理
		/// </summary>
		//***************************************************************************
        public void RegistOpenLinkEditor()
        {
	        // Each OpenLink item is cast to ParameterChannelItemInfoOpenLink and initialized, so
	        // OpenLink items must be created as that type.
	        foreach( ParameterChannelItemInfo ItemInfo in this ) {
		        switch( ItemInfo.ItemType ) {
		        case (int)ItemControlKind.ItemControlKind_OpenLink:
			         ((ParameterChannelItemInfoOpenLink)ItemInfo).InitializeItem();
			        break;
		        default:
			        break;
		        }
	        }
        }

        //***************************************************************************
        /// <summary>
        /// 表示対象のみの項目アイテム構造体リストを生成する
        /// 詳細エリア生成時に使用する。
        /// </summary>
        /// <param name="ContainerCtrl">ParameterChannelItemInfoが内包するCtrlの親コントロール</param>
        /// <param name="dwItemID">アイテムID</param>
        /// <param name="wFunctionID">FUNCTIONID</param>
        //***************************************************************************
        public bool BuildItemInfoArray( Control ContainerCtrl, uint dwItemID ,ushort wFunctionID)
        {
            // Sub-dialog build: loads only the group that matches the function, runs no rule
            // passes, gives items no checker or accessor, and fetches the special node IDs after
            // the items. wGroupID stays 0 for any function ID outside the four handled.
            ushort wGroupID = 0;

            // パラメータアクセッサ取得
            ParameterDataAccessor ParameterDataAcs;
            ParameterDataAcs = new ParameterDataAccessor();
            if( !ParameterDataAcs.ConnectParameterData( m_llElementID ) ) {
                return false;
            }

            // Cleared even when the kind lookup below fails.
            m_ItemRefChecker.Clear();

            // ユニット種別チェック
            String szUnitKind = "";
	        String szMoudleKind = "";
	        if( !EntityAccessor.GetModuleKindStr( m_llElementID, ref szUnitKind, ref szMoudleKind ) ) {
                return false;
	        }
	        // The checker receives the raw unit kind, not the composite key built below.
	        m_ItemRefChecker.UnitKind = szUnitKind;

			// 組み込みユニットの情報格納用リスト
			List<ST_PARAM_WNDINFO_CHANNEL_ITEM>	stParamWndInfoChannelItem;

	        // データベースのクリア
	        foreach( ParameterChannelItemInfo ItemInfo in this ) {
		        ItemInfo.TerminateItem();
	        }
            Clear();

            // 高速カウンターの詳細ダイアログはアイテムIDもユニット種別のキーにする
            if( (ushort)FunctionIDEnum.FUNCTIONID_HSCOUNT_TOUP_SPEC == wFunctionID || (ushort)FunctionIDEnum.FUNCTIONID_HSCOUNT_LONGCOUNT == wFunctionID ) {
                // Counter detail dialogs append the item ID to the key. When both kinds are empty,
                // the key is "0".
                szUnitKind = String.IsNullOrEmpty(szUnitKind) && String.IsNullOrEmpty(szMoudleKind) ? "0" : szUnitKind + szMoudleKind + dwItemID.ToString();
            }
            else {
                // Other functions use the unit and module kinds only, or "0" when both are empty.
                szUnitKind = String.IsNullOrEmpty(szUnitKind) && String.IsNullOrEmpty(szMoudleKind) ? "0" : szUnitKind + szMoudleKind;
            }

            // カラム情報の取得
            if( !ParameterDataAcs.GetColSettingList_Channel( m_bAddHighSpeedIO, szUnitKind, ref m_stColSettingInfo ) )
			    return false;

		    // 高速Ｉ／Ｏユニットの場合、カウンターモードMap情報の取得
            if( "HighSpeedIO12001".Equals( szUnitKind ) )
		    {
                if( m_bAddHighSpeedIO ) {
                    // 追加機能
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOLongCounterMap_EnhureCntStdAddPLSW, ref m_HighSpeedIOCounterCntStdMap ) )
                        return false;
                } else {
                    // 標準(ハイエンド)
			        if (!ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOLongCounterMap_EnhanceCntStd, ref m_HighSpeedIOCounterCntStdMap))
				        return false;
                    // 標準(ミドルレンジ)
                    if( !ParameterDataAcs.GetBuiltInUnitList( (ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOLongCounterMap, ref m_HighSpeedIOCounterLongMap ) )
                        return false;
                }
		    }

		    // FUNCTIONID別の処理
            if( (ushort)FunctionIDEnum.FUNCTIONID_INPUT == wFunctionID )
		    {
                // 高速I/O用入力チェック情報の取得
                if( m_bAddHighSpeedIO ) {
				    // The input sub-dialog loads only the input-side tables, picked by the add
				    // flag.
				    if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWInputCheckItemID, ref m_stInputCheckItemID) )
                        return false;
			        if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOCounterMap_AddPLSW, ref m_HighSpeedIOCounterMap) )
                        return false;
			        if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWInputRepeatCheckMatrix, ref m_stInputRepeatCheckMatrix) )
                        return false;
                } else {
				    if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_InputCheckItemID, ref m_stInputCheckItemID) )
                        return false;
			        if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_HSIOCounterMap, ref m_HighSpeedIOCounterMap) )
                        return false;
			        if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_InputRepeatCheckMatrix, ref m_stInputRepeatCheckMatrix) )
                        return false;
                }

                List<Tuple<uint, ushort>> stHighSpeedIONodeIDList = new List<Tuple<uint, ushort>>();
			    // 高速Ｉ／Ｏユニットのノード情報取得
			    if( !GetHighSpeedIONodeIDList( "positiondata", ref stHighSpeedIONodeIDList ) )
                    return false;
		    }
            else if( (ushort)FunctionIDEnum.FUNCTIONID_OUTPUT == wFunctionID )
		    {
                // 高速I/O用出力チェック情報の取得
                if( m_bAddHighSpeedIO ) {
				    // The output sub-dialog loads only the output-side tables, picked the same
				    // way.
				    if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWOutputCheckItemID, ref m_stOutputCheckItemID) )
                        return false;
			        if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWOutputRepeatCheckMatrix, ref m_stOutputRepeatCheckMatrix) )
                        return false;
                } else {
				    if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_OutputCheckItemID, ref m_stOutputCheckItemID) )
                        return false;
			        if( !ParameterDataAcs.GetBuiltInUnitList((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_OutputRepeatCheckMatrix, ref m_stOutputRepeatCheckMatrix) )
                        return false;
                }

                List<Tuple<uint, ushort>> stHighSpeedIONodeIDList = new List<Tuple<uint, ushort>>();
			    // 高速Ｉ／Ｏユニットのノード情報取得
			    if( !GetHighSpeedIONodeIDList( "positiondata", ref stHighSpeedIONodeIDList ) )
                    return false;
		    }

			// 入出力判定
            switch( wFunctionID ) {
			// Both counter functions load the output confirm group.
			case (ushort)FunctionIDEnum.FUNCTIONID_INPUT:
				wGroupID = GroupIDHSIOInputConfirm;
				break;
			case (ushort)FunctionIDEnum.FUNCTIONID_OUTPUT:
				wGroupID = GroupIDHSIOOutputConfirm;
				break;
			case (ushort)FunctionIDEnum.FUNCTIONID_HSCOUNT_TOUP_SPEC:
			case (ushort)FunctionIDEnum.FUNCTIONID_HSCOUNT_LONGCOUNT:
				wGroupID = GroupIDHSIOOutputConfirm;
				break;
			}

            // パラメータ情報格納用リストへの登録
            stParamWndInfoChannelItem = new List<ST_PARAM_WNDINFO_CHANNEL_ITEM>();
            // Items come from the group-filtered list, with the same add flag and key as the
            // column settings.
            if( !ParameterDataAcs.GetItemList_ChannelByGroupID( m_bAddHighSpeedIO, szUnitKind, wGroupID, ref stParamWndInfoChannelItem ) ) {
               return false;
            }

            // 取得したユニットの値を生成したパラメータchannelItemに代入
            foreach( ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo in stParamWndInfoChannelItem ) {
                ParameterChannelItemInfo ItemInfo = CreateItemInfo( stWndInfo, m_llElementID, ContainerCtrl );
                if( ItemInfo != null ) {
                    // Unlike the full build, items here get no checker, accessor or node list.
                    base.Add( ItemInfo );
					if (((int)ItemControlKind.ItemControlKind_Character != ItemInfo.ItemType)
                        && ((int)ItemControlKind.ItemControlKind_Total != ItemInfo.ItemType)
                        && ((int)ItemControlKind.ItemControlKind_OtherCharacter != ItemInfo.ItemType)
                        && (ItemInfo.NodeID != NodeIDNoAssign)) {
                        // 項目参照用の連想配列へ登録
                        m_ItemRefChecker.Add( ItemInfo.NodeID, ItemInfo );
                    }
                }
            }

            // ノード一括設定
            if( !ParameterDataAcs.GetSpecialNodeID( BuiltInUnitNodeIDType, ref m_dwNodeIDList ) ) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="ContainerCtrl">ParameterChannelItemInfoが内包するCtrlの親コントロール</param>
        /// <param name="wFunctionID">FUNCTIONID</param>
        /// <param name="IOCheckLibrary">入出力チェック一括ライブラリ</param>
        /// <param name="bButtonClick">ボタンクリックによるサブウインドウ起動か</param>
        /// <param name="bGuidanceflg">ガイダンス表示か</param>
        /// <returns>正常(true)、エラー(false)</returns>
		public bool SubWindowInitialize(Control ContainerCtrl, ushort wFunctionID,IOCheckMap IOCheckLibrary, bool bButtonClick,bool bGuidanceflg = false)
        {
            // Opens the sub-dialog editor for one function. A non-null editor stored under this
            // element is reloaded into its slot and re-initialized; otherwise the shared editor is
            // created if needed and initialized for the first time. The slot is then written back
            // to the static dictionary shared by all controllers.
            bool bResult = true;
            ISubDialogPartsEditorControl _PartsEditorInput = null;
            ISubDialogPartsEditorControl _PartsEditorOutput = null;
            ISubDialogPartsEditorControl _PartsEditorHSCouter = null;
            ISubDialogPartsEditorControl _PartsEditorHSLongCouter = null;
            ST_PARAM_WNDINFO_SUBDIALOG_CONTROL subDialogControl;
            subDialogControl = new ST_PARAM_WNDINFO_SUBDIALOG_CONTROL();

			// Stored before the editor is created, because CreateEditorCtrl builds its lookup key
			// from it.
			m_wFunctionID = wFunctionID;
            m_IOCheckLibrary = IOCheckLibrary;
            // Function別の処理
            switch( wFunctionID )
            {
            case (ushort)FunctionIDEnum.FUNCTIONID_INPUT:
                // 入力ダイアログ共通の場合
                if (m_SubDialogLiarary.ContainsKey(m_llElementID))
                {
                    // When the stored slot is set, putting it in both m_EditorCtrl and the slot
                    // makes CreateSubDialogPartsEditorControl skip creation and take its
                    // re-initialization path; a null stored slot nulls m_EditorCtrl, so a new
                    // editor is created.
                    m_EditorCtrl = m_SubDialogLiarary[m_llElementID].InputEditorCtrl;
                    m_InputEditorCtrl = m_EditorCtrl;
                }
                // The static library holds editors per element across all instances. An editor
                // already stored for this element is reused.
                bResult = CreateSubDialogPartsEditorControl(ref m_InputEditorCtrl, ref _PartsEditorInput, ContainerCtrl, bButtonClick, bGuidanceflg);
                subDialogControl.InputEditorCtrl = m_InputEditorCtrl;

                if (!m_SubDialogLiarary.ContainsKey(m_llElementID))
                {
                    // The entry is replaced by remove and add so the updated record is stored
                    // under the key.
                    m_SubDialogLiarary.Add(m_llElementID, subDialogControl);
                }
                else
                {
                    // An existing entry is read, only this slot is changed, and the record is
                    // stored again under the same key.
                    subDialogControl = m_SubDialogLiarary[m_llElementID];
                    subDialogControl.InputEditorCtrl = m_InputEditorCtrl;
                    m_SubDialogLiarary.Remove(m_llElementID);
                    m_SubDialogLiarary.Add(m_llElementID, subDialogControl);
                }
                break;
            case (ushort)FunctionIDEnum.FUNCTIONID_OUTPUT:
                // 出力ダイアログ共通の場合
                if (m_SubDialogLiarary.ContainsKey(m_llElementID))
                {
                    m_EditorCtrl = m_SubDialogLiarary[m_llElementID].OutputEditorCtrl;
                    m_OutputEditorCtrl = m_EditorCtrl;
                }
                // The output editor is always shown without guidance.
                bResult = CreateSubDialogPartsEditorControl(ref m_OutputEditorCtrl, ref _PartsEditorOutput, ContainerCtrl, bButtonClick, false);
                subDialogControl.OutputEditorCtrl = m_OutputEditorCtrl;
                if (!m_SubDialogLiarary.ContainsKey(m_llElementID))
                {
                    m_SubDialogLiarary.Add(m_llElementID, subDialogControl);
                }
                else
                {
                    subDialogControl = m_SubDialogLiarary[m_llElementID];
                    subDialogControl.OutputEditorCtrl = m_OutputEditorCtrl;
                    m_SubDialogLiarary.Remove(m_llElementID);
                    m_SubDialogLiarary.Add(m_llElementID, subDialogControl);
                }
                break;
            case (ushort)FunctionIDEnum.FUNCTIONID_HSCOUNT_TOUP_SPEC:
                // 高速カウンター変更.加算が選ばれた時の詳細ダイアログ起動
                if (m_SubDialogLiarary.ContainsKey(m_llElementID))
                {
                    m_EditorCtrl = m_SubDialogLiarary[m_llElementID].HSCouterEditorCtrl;
                    m_HSCouterEditorCtrl = m_EditorCtrl;

                }
                bResult = CreateSubDialogPartsEditorControl(ref m_HSCouterEditorCtrl, ref _PartsEditorHSCouter, ContainerCtrl, bButtonClick, false);
                subDialogControl.HSCouterEditorCtrl = m_HSCouterEditorCtrl;
                if (!m_SubDialogLiarary.ContainsKey(m_llElementID))
                {
                    m_SubDialogLiarary.Add(m_llElementID, subDialogControl);
                }
                else
                {
                    subDialogControl = m_SubDialogLiarary[m_llElementID];
                    subDialogControl.HSCouterEditorCtrl = m_HSCouterEditorCtrl;
                    m_SubDialogLiarary.Remove(m_llElementID);
                    m_SubDialogLiarary.Add(m_llElementID, subDialogControl);
                }
                break;
            case (ushort)FunctionIDEnum.FUNCTIONID_HSCOUNT_LONGCOUNT:
                // 高速カウンター変更.ロングカウンターが選ばれた時の詳細ダイアログ起動
                if (m_SubDialogLiarary.ContainsKey(m_llElementID))
                {
                    m_EditorCtrl = m_SubDialogLiarary[m_llElementID].HSLongCouterEditorCtrl;
                    m_HSLongCouterEditorCtrl = m_EditorCtrl;
                }
                bResult = CreateSubDialogPartsEditorControl(ref m_HSLongCouterEditorCtrl, ref _PartsEditorHSLongCouter, ContainerCtrl, bButtonClick, false);
                 subDialogControl.HSLongCouterEditorCtrl = m_HSLongCouterEditorCtrl;
                if (!m_SubDialogLiarary.ContainsKey(m_llElementID))
                {
                    m_SubDialogLiarary.Add(m_llElementID, subDialogControl);
                }
                else
                {
                    subDialogControl = m_SubDialogLiarary[m_llElementID];
                    subDialogControl.HSLongCouterEditorCtrl = m_HSLongCouterEditorCtrl;
                    m_SubDialogLiarary.Remove(m_llElementID);
                    m_SubDialogLiarary.Add(m_llElementID, subDialogControl);
                }
                break;
            default:
                // An unknown function ID returns false with the dictionary untouched, though the
                // function ID and check map are already stored.
                return false;
            }
            if( false == bResult )
            {
                return false;

            }
            return true;
        }

		/// <summary>
		/// 再初期化処理
		/// </summary>
		/// <param name="ContainerCtrl">ParameterChannelItemInfoが内包するCtrlの親コントロール</param>
		/// <param name="wFunctionID">FUNCTIONID</param>
		/// <param name="bButtonClick">ボタンクリックによるサブウインドウ起動か</param>
		/// <returns>正常(true)、エラー(false)</returns>
		public bool SubWindowInitialize(Control ContainerCtrl, ushort wFunctionID, bool bButtonClick)
		{
			// Re-initializes an editor stored by the five-parameter overload, for input or output
			// only; the counter functions return false.
			bool bResult = false;
			ISubDialogPartsEditorControl _PartsEditorInput = null;

			// Function別の処理
			switch (wFunctionID)
			{
				case (ushort)FunctionIDEnum.FUNCTIONID_INPUT:
					// 入力ダイアログ共通の場合
					if (m_SubDialogLiarary.ContainsKey(m_llElementID))
					{
						m_EditorCtrl = m_SubDialogLiarary[m_llElementID].InputEditorCtrl;
					}
					break;
				case (ushort)FunctionIDEnum.FUNCTIONID_OUTPUT:
					// 出力ダイアログ共通の場合
					if (m_SubDialogLiarary.ContainsKey(m_llElementID))
					{
						m_EditorCtrl = m_SubDialogLiarary[m_llElementID].OutputEditorCtrl;
					}
					break;
				default:
					return false;
			}
			// Reinitialization needs an editor stored by an earlier SubWindowInitialize.
			if (null == m_EditorCtrl)
			{
				return bResult;
			}
			if (m_EditorCtrl is ISubDialogPartsEditorControl)
			{
				_PartsEditorInput = m_EditorCtrl as ISubDialogPartsEditorControl;
			}
			else
			{
				return bResult;
			}
			// The editor is shown even when InitializeControl fails; its result is what this
			// method returns.
			bResult = _PartsEditorInput.InitializeControl(wFunctionID, bButtonClick);

            // The clear handler is registered for this function on every call.
            m_EventTransferInstance.SetEvent(m_llElementID, Convert.ToUInt32(wFunctionID), EventType.EventType_ItemClear, new EventFuncVoid(ClearSubWindowEditorCtrl));
            _PartsEditorInput.ShowSubWindow(ContainerCtrl, false);
            return bResult;
		}

		/// <summary>
		/// 編集部子パネルのインスタンスの生成
		/// </summary>
		/// <param name="ContainerCtrl">編集部子パネル</param>
		/// <remarks>
		/// テーブルから生成するソースは全て標準部品に改修する
		/// </remarks>
		private bool CreateEditorCtrl( ref Control ContainerCtrl )
		{
			// Creates the shared editor from the parts-editor table keyed by unit key plus
			// function ID; for example, key "ABC" and function 5 give "ABC5".
			ParameterDataAccessor ParameterDataAcs;
			List<ST_PARTSEDITOR_INFO> ST_PARTSEDITOR_INFO;

			// パラメータアクセッサ取得
			ParameterDataAcs = new ParameterDataAccessor();
			if ( !ParameterDataAcs.ConnectParameterData( m_llElementID ) ) {
				return false;
			}
			ST_PARTSEDITOR_INFO = new List< ST_PARTSEDITOR_INFO > ();
			// 編集部子パネル情報書き込み
			if ( !ParameterDataAcs.GetBuiltInUnitPartsEditorInfo( ref ST_PARTSEDITOR_INFO, ( m_szUnitKind + m_wFunctionID.ToString() ), 1 ) ) {
				return false;
			}

			// 万が一のための予備. 起動が、エディタ起動なので集ボタン押しからの表示以外はしない。
			if( ST_PARTSEDITOR_INFO.Count == 0 ) {
				// An empty table fails, which fails the sub-dialog initialization.
				return false;
			}

			// 編集エリア内部の生成
            m_EditorCtrl = CommonFunction.CreatePartsEditorObject(ST_PARTSEDITOR_INFO[0], m_EventTransferInstance);
            if( m_EditorCtrl == null )
            {
                // A null editor still returns true; the caller then fails its type check.
                return true;
            }

            // パネル生成、親に追加、表示可不可の設定をする。
	        ContainerCtrl.Controls.Add( m_EditorCtrl );
            // The editor is added hidden; showing it is left to ShowSubWindow in the caller.
            m_EditorCtrl.Visible				= false;
            return true;
        }
        /// <summary>
        /// Prepares one slot: ensures the shared editor exists and implements
        /// ISubDialogPartsEditorControl, initializes it for this element, item and function,
        /// registers the clear handler, and shows it.
        /// </summary>
        private bool CreateSubDialogPartsEditorControl(ref UserControl EditorCtrl, ref ISubDialogPartsEditorControl ISubDialogPartsEditor, Control ContainerCtrl, bool bButtonClick,bool bGuidanceflg = false)
        {
            if ((m_ItemID == null) || (m_ItemID.Equals(String.Empty)))
            {
                // This also makes later events take the item-ID overload, since m_ItemID is no
                // longer empty.
                m_ItemID = "0";
            }
	        // The shared editor is created only once per controller.
	        if( ( null == m_EditorCtrl ) && ( false == CreateEditorCtrl( ref ContainerCtrl ) ) ) {
                return false;
	        }

            if( m_EditorCtrl is ISubDialogPartsEditorControl ) {
                ISubDialogPartsEditor = m_EditorCtrl as ISubDialogPartsEditorControl;
            }
            else {
                return false;
            }
            // The last flag is true only on the first initialization of this slot. On failure the
            // slot is reset to null.
            if( EditorCtrl == null )
            {
                // The slot now refers to the shared editor.
                EditorCtrl = m_EditorCtrl;
                if (!ISubDialogPartsEditor.InitializeControl(m_llElementID, Convert.ToUInt32(m_ItemID), m_wFunctionID, m_IOCheckLibrary, bButtonClick, true))
                {
                    EditorCtrl = null;
                    return false;
                }
            }
            else
            {
                if (!ISubDialogPartsEditor.InitializeControl(m_llElementID, Convert.ToUInt32(m_ItemID), m_wFunctionID, m_IOCheckLibrary, bButtonClick, false))
                {
                    EditorCtrl = null;
                    return false;
                }
            }
            // 表示処理
            m_EventTransferInstance.SetEvent(m_llElementID, Convert.ToUInt32(m_wFunctionID), EventType.EventType_ItemClear, new EventFuncVoid(ClearSubWindowEditorCtrl));
            // The guidance flag is passed only here; the re-initialization overload always shows
            // without it.
            ISubDialogPartsEditor.ShowSubWindow(ContainerCtrl, bGuidanceflg);

            return true;
        }

        /// <summary>
        /// SubウィンドウのEditorCtrlクリア処理
        /// </summary>
        public void ClearSubWindowEditorCtrl()
        {
			// 入出力設定を開いていて閉じた際のconnectの残骸を消すため
            if (m_HSCouterEditorCtrl != null)
            {
                (m_HSCouterEditorCtrl as ISubDialogPartsEditorControl).Terminate();
            }
            // The counter editors are terminated; the input and output editors are only dropped
            // from their slots.
            if (m_HSLongCouterEditorCtrl != null)
            {
                (m_HSLongCouterEditorCtrl as ISubDialogPartsEditorControl).Terminate();
            }

            m_InputEditorCtrl = null;
            m_OutputEditorCtrl = null;
            m_HSCouterEditorCtrl = null;
            m_HSLongCouterEditorCtrl = null;

            // After clearing, the next open builds a fresh library entry.
            m_SubDialogLiarary.Remove(m_llElementID);
        }
        
        public IOCheckMap GetIOCheckLibrary()
        {
            // Returns the map stored by the last five-parameter SubWindowInitialize, or the one
            // created in the constructor.
            return m_IOCheckLibrary;
        }
        public bool GetAddHighSpeed()
        {
            // Meaningful only after Initialize has read the setting.
            return m_bAddHighSpeedIO;
        }

        /// <summary>
        /// 全ユニットのサブウィンドウを非表示にする
        /// </summary>
        public void HideAllSubWindowOfAllUnit()
        {
            // 自ユニットを先に非表示にする
            HideAllSubWindowOfUnit(m_llElementID);
            // Every element in the static dictionary is visited, so editors opened by other
            // controllers are hidden too; the own element is skipped here because it was hidden
            // first.
            foreach (ulong llElementID in m_SubDialogLiarary.Keys)
            {
                if (m_llElementID != llElementID)
                {
                    HideAllSubWindowOfUnit(llElementID);
                }
            }
        }

        /// <summary>
        /// 指定ユニットのサブウィンドウを非表示にする
        /// </summary>
        /// <param name="llElementID">対象ユニットの識別</param>
        public void HideAllSubWindowOfUnit(ulong llElementID)
        {
            // An element without an entry is ignored; each of its four slots is hidden when it is
            // set and implements ISubDialogPartsEditorControl.
            if (m_SubDialogLiarary.ContainsKey(llElementID))
            {
                UserControl EditorCtrl = m_SubDialogLiarary[llElementID].InputEditorCtrl;
                if (EditorCtrl != null && EditorCtrl is ISubDialogPartsEditorControl)
                {
                    (EditorCtrl as ISubDialogPartsEditorControl).HideSubWindow();
                }
                EditorCtrl = m_SubDialogLiarary[llElementID].OutputEditorCtrl;
                if (EditorCtrl != null && EditorCtrl is ISubDialogPartsEditorControl)
                {
                    (EditorCtrl as ISubDialogPartsEditorControl).HideSubWindow();
                }
                EditorCtrl = m_SubDialogLiarary[llElementID].HSCouterEditorCtrl;
                if (EditorCtrl != null && EditorCtrl is ISubDialogPartsEditorControl)
                {
                    (EditorCtrl as ISubDialogPartsEditorControl).HideSubWindow();
                }
                EditorCtrl = m_SubDialogLiarary[llElementID].HSLongCouterEditorCtrl;
                if (EditorCtrl != null && EditorCtrl is ISubDialogPartsEditorControl)
                {
                    (EditorCtrl as ISubDialogPartsEditorControl).HideSubWindow();
                }
            }
        }

        #endregion
    }
}
