/*
 * Lays out and fills a C1FlexGrid that prints a network station table, with two merged header rows
 * above one data row per station. The constructor reads a hardware support pattern. When that
 * pattern is 1, the column map and header captions come from constants in this class. Otherwise
 * InitializeControl loads both from ParameterDataAccessor into m_PrintInfoTable and
 * WndInfoTitleArray. BuildFixedGrid sizes the grid and writes the headers, ReflectPrintGrid copies
 * each row's strings into cells through m_PrintInfoTable, and InitializeFlexGridState sets print
 * sizing. InitializeControl must succeed before BuildFixedGrid and ReflectPrintGrid, and
 * InitializeFlexGridState comes last.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// Reuses the base control's initialization, unit-type string, motion-unit flag and entity
	/// accessor, and adds only the print grid layout on top of them.
	/// </summary>
	public class NetCCLinkIENexusControlPrint : NetCCLinkIENexusControl
	{
        #region constant value
        /// <summary>
        /// Grid column indices for the widest layout, 36 columns (COLUMN_MAX), including the LB/LW
        /// link ranges and the network-sync columns that the two shorter layouts below leave out.
        /// </summary>
        private const int COLUMN_UNIT_COUNT = 0;
		private const int COLUMN_UNIT_NAME = 1;
		private const int COLUMN_STA_NO = 2;
		private const int COLUMN_STA_KIND = 3;
		private const int COLUMN_MOTION = 4;
        /// <summary>
        /// Shares index 4 with COLUMN_MOTION, so both names refer to the same grid column in this
        /// layout.
        /// </summary>
        private const int COLUMN_NETWORK_LABEL = 4;
        private const int COLUMN_RX_POINT = 5;
		private const int COLUMN_RX_START = 6;
		private const int COLUMN_RX_END = 7;  
		private const int COLUMN_RY_POINT = 8;
		private const int COLUMN_RY_START = 9;
		private const int COLUMN_RY_END = 10;  
		private const int COLUMN_RWR_POINT = 11;
		private const int COLUMN_RWR_START = 12;
		private const int COLUMN_RWR_END = 13;  
		private const int COLUMN_RWW_POINT = 14;
		private const int COLUMN_RWW_START = 15;
		private const int COLUMN_RWW_END = 16;  
		private const int COLUMN_LB_POINT = 17;
		private const int COLUMN_LB_START = 18;
		private const int COLUMN_LB_END = 19; 
		private const int COLUMN_LW_POINT = 20;
		private const int COLUMN_LW_START = 21;
		private const int COLUMN_LW_END = 22;  
		private const int COLUMN_DELI_PARAM = 23;
        private const int COLUMN_PDO_MAPPING = 24;
        private const int COLUMN_IPADDRESS = 25;
        private const int COLUMN_SUBNETMASK = 26;
        private const int COLUMN_DEF_GATEWAY = 27;
        private const int COLUMN_RSV_ERR_STA = 28;
        private const int COLUMN_NET_SYNC = 29;
        private const int COLUMN_COMMU_SYNC = 30;
        private const int COLUMN_COMMU_SYNCLBLW = 31;
		private const int COLUMN_ALIAS = 32;
		private const int COLUMN_COMMENT = 33;
		private const int COLUMN_STA_MODE = 34;
		private const int COLUMN_AUTH_CLASS = 35;
		private const int COLUMN_MAX = 36;

        // モーションユニット以外用
        private const int COLUMN_UNIT_COUNT_FXV = 0;
		/// <summary>
		/// The 26-column layout has no motion, PDO mapping, LB/LW, network-sync or LB/LW sync
		/// columns. Everything after the RWw range therefore sits further left than in the full
		/// layout, for example IP address at 17 instead of 25.
		/// </summary>
		private const int COLUMN_UNIT_NAME_FXV = 1;
		private const int COLUMN_STA_NO_FXV = 2;
		private const int COLUMN_STA_KIND_FXV = 3;
		private const int COLUMN_RX_POINT_FXV = 4;
		private const int COLUMN_RX_START_FXV = 5;
		private const int COLUMN_RX_END_FXV = 6;  
		private const int COLUMN_RY_POINT_FXV = 7;
		private const int COLUMN_RY_START_FXV = 8;
		private const int COLUMN_RY_END_FXV = 9;  
		private const int COLUMN_RWR_POINT_FXV = 10;
		private const int COLUMN_RWR_START_FXV = 11;
		private const int COLUMN_RWR_END_FXV = 12;  
		private const int COLUMN_RWW_POINT_FXV = 13;
		private const int COLUMN_RWW_START_FXV = 14;
		private const int COLUMN_RWW_END_FXV = 15;  
		private const int COLUMN_DELI_PARAM_FXV = 16;
        private const int COLUMN_IPADDRESS_FXV = 17;
        private const int COLUMN_SUBNETMASK_FXV = 18;
        private const int COLUMN_DEF_GATEWAY_FXV = 19;
        private const int COLUMN_RSV_ERR_STA_FXV = 20;
        private const int COLUMN_COMMU_SYNC_FXV = 21;
        private const int COLUMN_ALIAS_FXV = 22;
        private const int COLUMN_COMMENT_FXV = 23;
        private const int COLUMN_STA_MODE_FXV = 24;
        private const int COLUMN_AUTH_CLASS_FXV = 25;
        private const int COLUMN_MAX_FXV = 26;

        // モーションユニット用
        private const int COLUMN_UNIT_COUNT_FXV_G = 0;
        /// <summary>
        /// The 28-column layout is the 26-column one with a motion column inserted at 4 and a PDO
        /// mapping column at 18. Columns from RX onward shift right by one, and columns from IP
        /// address onward shift right by two.
        /// </summary>
        private const int COLUMN_UNIT_NAME_FXV_G = 1;
        private const int COLUMN_STA_NO_FXV_G = 2;
        private const int COLUMN_STA_KIND_FXV_G = 3;
        private const int COLUMN_MOTION_FXV_G = 4;
        private const int COLUMN_RX_POINT_FXV_G = 5;
        private const int COLUMN_RX_START_FXV_G = 6;
        private const int COLUMN_RX_END_FXV_G = 7;
        private const int COLUMN_RY_POINT_FXV_G = 8;
        private const int COLUMN_RY_START_FXV_G = 9;
        private const int COLUMN_RY_END_FXV_G = 10;
        private const int COLUMN_RWR_POINT_FXV_G = 11;
        private const int COLUMN_RWR_START_FXV_G = 12;
        private const int COLUMN_RWR_END_FXV_G = 13;
        private const int COLUMN_RWW_POINT_FXV_G = 14;
        private const int COLUMN_RWW_START_FXV_G = 15;
        private const int COLUMN_RWW_END_FXV_G = 16;
        private const int COLUMN_DELI_PARAM_FXV_G = 17;
        private const int COLUMN_PDO_MAPPING_FXV_G = 18;
        private const int COLUMN_IPADDRESS_FXV_G = 19;
        private const int COLUMN_SUBNETMASK_FXV_G = 20;
        private const int COLUMN_DEF_GATEWAY_FXV_G = 21;
        private const int COLUMN_RSV_ERR_STA_FXV_G = 22;
        private const int COLUMN_COMMU_SYNC_FXV_G = 23;
        private const int COLUMN_ALIAS_FXV_G = 24;
        private const int COLUMN_COMMENT_FXV_G = 25;
        private const int COLUMN_STA_MODE_FXV_G = 26;
        private const int COLUMN_AUTH_CLASS_FXV_G = 27;
        private const int COLUMN_MAX_FXV_G = 28;

		/// <summary>
		/// Number of header rows. Row 0 holds group captions and row 1 holds sub-captions or the
		/// lower half of a two-row merge. ReflectPrintGrid writes its first data row at row 2.
		/// </summary>
		private const int HEADER_ROW = 2;
				
		// ローカル配列アクセス用
		private const int DATA_ACS_INDEX_UNIT_COUNT			= 0;
		/// <summary>
		/// Positions of each value inside one row's List&lt;string&gt; passed to ReflectPrintGrid.
		/// This order is independent of the grid column order, and m_PrintInfoTable maps one to the
		/// other.
		/// </summary>
		private const int DATA_ACS_INDEX_UNIT_NAME			= 1;
		private const int DATA_ACS_INDEX_STATION_NO			= 2;
		private const int DATA_ACS_INDEX_STATION_KIND		= 3;
		private const int DATA_ACS_INDEX_MOTION_MASTER		= 4;
		private const int DATA_ACS_INDEX_RX_POINT			= 5;
		private const int DATA_ACS_INDEX_RX_START			= 6;
		private const int DATA_ACS_INDEX_RX_END				= 7;
		private const int DATA_ACS_INDEX_RY_POINT			= 8;
		private const int DATA_ACS_INDEX_RY_START			= 9;
		private const int DATA_ACS_INDEX_RY_END				= 10;
		private const int DATA_ACS_INDEX_RWr_POINT			= 11;
		private const int DATA_ACS_INDEX_RWr_START			= 12;
		private const int DATA_ACS_INDEX_RWr_END			= 13;
		private const int DATA_ACS_INDEX_RWw_POINT			= 14;
		private const int DATA_ACS_INDEX_RWw_START			= 15;
		private const int DATA_ACS_INDEX_RWw_END			= 16;
		private const int DATA_ACS_INDEX_LB_POINT			= 17;
		private const int DATA_ACS_INDEX_LB_START			= 18;
		private const int DATA_ACS_INDEX_LB_END				= 19;
		private const int DATA_ACS_INDEX_LW_POINT			= 20;
		private const int DATA_ACS_INDEX_LW_START			= 21;
		private const int DATA_ACS_INDEX_LW_END				= 22;
		/// <summary>
		/// Example of the two orders differing: IP address is item 23 of a row but is printed in
		/// column 17 (non-motion) or 19 (motion). Parameter delivery is item 32 but is printed
		/// right after the RWw range.
		/// </summary>
		private const int DATA_ACS_INDEX_IPADDRESS			= 23;
		private const int DATA_ACS_INDEX_SUBNETMASK			= 24;
		private const int DATA_ACS_INDEX_DEFGATEWAY			= 25;
		private const int DATA_ACS_INDEX_RSV_ERR_STATION	= 26;
		private const int DATA_ACS_INDEX_NET_SYNC			= 27;
		private const int DATA_ACS_INDEX_COMMU_SYNC			= 28;
		private const int DATA_ACS_INDEX_ALIAS				= 29;
		private const int DATA_ACS_INDEX_COMMENT			= 30;
		private const int DATA_ACS_INDEX_STATION_MODE		= 31;
		private const int DATA_ACS_INDEX_PARAM_DELIVERY		= 32;
		private const int DATA_ACS_INDEX_PDO_MAPPING		= 33;
		private const int DATA_ACS_INDEX_AUTH_CLASS			= 34;
		private const int DATA_ACS_INDEX_COMMU_SYNCLBLW		= 35;		
		private const int DATA_ACS_INDEX_NETWORK_LABEL		= 36;

        #endregion

        //HardwarePatternの値で支持機能を取得する
        private int m_iPattern = 0;
        /// <summary>
        /// One entry per printed column, used by ReflectPrintGrid to pick the source item, target
        /// column, alignment, checkbox style and hex formatting. It is set by the constructor and
        /// SetPrintInfoTable when the pattern is 1, and rebuilt by InitializeControl otherwise.
        /// </summary>
        private List<_ST_PRINT_INFO> m_PrintInfoTable;
        /// <summary>
        /// Print grid released by Dispose when it is non-null.
        /// </summary>
        private C1FlexGridEx flexGridPrint;
        /// <summary>
        /// Header ranges and caption text loaded by InitializeControl. BuildFixedGrid reads them
        /// only when the pattern is not 1.
        /// </summary>
        private List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> WndInfoTitleArray;

        /// <summary>
        /// Chooses the layout source once, at construction. Only pattern 1 gets a column map here,
        /// and that map is the 26-column non-motion one.
        /// </summary>
        public NetCCLinkIENexusControlPrint(EventTransfer EventTransferInstance) :
            base(EventTransferInstance)
        {
            //SD800LA以上のサポート情報を取得する
            IHWInfoProvider hwInfoProvider = null;
            // Looks up the hardware-info service through ServiceProvider. Its result is stored but
            // not checked before hwInfoProvider is used on the next line.
            bool success = new ServiceProvider().ProvideService<IHWInfoProvider>( out hwInfoProvider );
            // The returned pattern decides every later branch. The value 1 selects the built-in
            // layouts, and any other value selects the layouts loaded from ParameterDataAccessor.
            m_iPattern = hwInfoProvider.GetSupportInfo( 1ul, 32920ul );
            if ( 1 == m_iPattern )	//SD800-HA(CC-Link IEの局情報と詳細設定)画面印刷対応
            {
                #region PrintInfoTable
			    // Entries pair an _FXV column with a data index. Their list order matches the
			    // left-to-right column order, though ReflectPrintGrid places cells by PrintCol and
			    // not by list position.
			    m_PrintInfoTable = new List<_ST_PRINT_INFO>() 
                {
                    new _ST_PRINT_INFO(COLUMN_UNIT_COUNT_FXV	,DATA_ACS_INDEX_UNIT_COUNT			,TextAlignEnum.CenterCenter ,false ,false),		//各局数			
				    new _ST_PRINT_INFO(COLUMN_UNIT_NAME_FXV		,DATA_ACS_INDEX_UNIT_NAME			,TextAlignEnum.LeftCenter   ,false ,false),		//ユニット名称
				    new _ST_PRINT_INFO(COLUMN_STA_NO_FXV		,DATA_ACS_INDEX_STATION_NO			,TextAlignEnum.CenterCenter ,false ,false),		//局番号
				    new _ST_PRINT_INFO(COLUMN_STA_KIND_FXV		,DATA_ACS_INDEX_STATION_KIND		,TextAlignEnum.LeftCenter   ,false ,false),		//局種別
				    new _ST_PRINT_INFO(COLUMN_RX_POINT_FXV		,DATA_ACS_INDEX_RX_POINT			,TextAlignEnum.RightCenter  ,false ,false),		//RX
				    new _ST_PRINT_INFO(COLUMN_RX_START_FXV		,DATA_ACS_INDEX_RX_START			,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RX_END_FXV		,DATA_ACS_INDEX_RX_END				,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RY_POINT_FXV		,DATA_ACS_INDEX_RY_POINT			,TextAlignEnum.RightCenter  ,false ,false),		//RY
				    new _ST_PRINT_INFO(COLUMN_RY_START_FXV		,DATA_ACS_INDEX_RY_START			,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RY_END_FXV		,DATA_ACS_INDEX_RY_END				,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RWR_POINT_FXV		,DATA_ACS_INDEX_RWr_POINT			,TextAlignEnum.RightCenter  ,false ,false),		//RWr
				    new _ST_PRINT_INFO(COLUMN_RWR_START_FXV		,DATA_ACS_INDEX_RWr_START			,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RWR_END_FXV		,DATA_ACS_INDEX_RWr_END				,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RWW_POINT_FXV		,DATA_ACS_INDEX_RWw_POINT			,TextAlignEnum.RightCenter  ,false ,false),		//RWw
				    new _ST_PRINT_INFO(COLUMN_RWW_START_FXV		,DATA_ACS_INDEX_RWw_START			,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RWW_END_FXV		,DATA_ACS_INDEX_RWw_END				,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_DELI_PARAM_FXV	,DATA_ACS_INDEX_PARAM_DELIVERY		,TextAlignEnum.CenterCenter ,true  ,false),		//事前配布パラメータ
                    new _ST_PRINT_INFO(COLUMN_IPADDRESS_FXV		,DATA_ACS_INDEX_IPADDRESS			,TextAlignEnum.CenterCenter ,false ,false),		//IPアドレス
				    new _ST_PRINT_INFO(COLUMN_SUBNETMASK_FXV	,DATA_ACS_INDEX_SUBNETMASK			,TextAlignEnum.CenterCenter ,false ,false),		//サブネットマスク
				    new _ST_PRINT_INFO(COLUMN_DEF_GATEWAY_FXV	,DATA_ACS_INDEX_DEFGATEWAY			,TextAlignEnum.CenterCenter ,false ,false),		//デフォルトゲートウェイIPアドレス
                    new _ST_PRINT_INFO(COLUMN_RSV_ERR_STA_FXV   ,DATA_ACS_INDEX_RSV_ERR_STATION     ,TextAlignEnum.LeftCenter   ,false ,false),		//予約局/エラー無効局
                    new _ST_PRINT_INFO(COLUMN_COMMU_SYNC_FXV	,DATA_ACS_INDEX_COMMU_SYNC			,TextAlignEnum.LeftCenter   ,false ,false),		//通信同期
                    new _ST_PRINT_INFO(COLUMN_ALIAS_FXV			,DATA_ACS_INDEX_ALIAS				,TextAlignEnum.LeftCenter   ,false ,false),		//別名
                    new _ST_PRINT_INFO(COLUMN_COMMENT_FXV		,DATA_ACS_INDEX_COMMENT				,TextAlignEnum.LeftCenter   ,false ,false),		//コメント
                    new _ST_PRINT_INFO(COLUMN_STA_MODE_FXV		,DATA_ACS_INDEX_STATION_MODE		,TextAlignEnum.CenterCenter ,false ,false),		//局モード
                    new _ST_PRINT_INFO(COLUMN_AUTH_CLASS_FXV	,DATA_ACS_INDEX_AUTH_CLASS			,TextAlignEnum.LeftCenter   ,false ,false),		//認証クラス
                };
                #endregion
            }
        }

        /// <summary>
        /// Releases the print grid before the base class cleans up. Nulling the field makes a
        /// second disposing call skip it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (flexGridPrint != null)
                {
                    flexGridPrint.Dispose();
                    flexGridPrint = null;
                }
            }
            base.Dispose(disposing);
        }


		#region public method
		/// <summary>
		/// 制御の初期化を行います
		/// </summary>
		/// <param name="llElementID">コンポーネントのエレメントID</param>
		/// <param name="szChildElementName">パラメータ名称</param>
		/// <param name="wGroupID">パラメータ制御のグループID（モニタ時は使用しない）</param>
		/// <param name="wCategoryID">パラメータカテゴリID（モニタ時は使用しない）</param>
		/// <returns>結果成功(true)失敗(false)</returns>
        public override bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
		{
			// とりあえず共通処理を通す
            if(false == base.InitializeControl(llElementID, szChildElementName, wGroupID, wCategoryID))
            {
	            // The base setup must succeed before anything here runs. A false result is passed
	            // straight back, and the print layout is left as it was.
	            return false;
            }

			// With pattern 1 the constructor has already built the column map, and BuildFixedGrid
			// writes its captions from constants. No accessor data is loaded, so WndInfoTitleArray
			// is not filled on this path.
			if (1 == this.m_iPattern)	//SD800-HA(CC-Link IEの局情報と詳細設定)画面印刷対応
			{
				return true;
			}

			// アクセサのインスタンス生成
            ParameterDataAccessor parameterAccessor = new ParameterDataAccessor();
			
			// パラメータデータアクセッサとの接続を確立させます
			if( !parameterAccessor.ConnectParameterData( llElementID ) )
			{
				// When the accessor cannot attach to this element, initialization fails and
				// m_PrintInfoTable is not replaced.
				return false;
			}

			// Filled by the accessor with one entry per printed column, which becomes the column
			// map below.
			List<ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO>	rowList	= null;
			// Loads both the header layout (into the WndInfoTitleArray field) and the column rows
			// for the base class's m_szUnitType. BuildFixedGrid and ReflectPrintGrid both depend
			// on these results on the non-pattern-1 path.
			if( !parameterAccessor.GetWndInfo_NetCCLinkIENexusComposition( m_szUnitType, out WndInfoTitleArray, out rowList) )
			{
				return false;
			}
						
			// A new list replaces any earlier one, so calling InitializeControl again does not add
			// duplicate columns.
			this.m_PrintInfoTable = new List<_ST_PRINT_INFO>();

			foreach( ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO info in rowList )
			{
				// The accessor supplies alignment as a number, which is cast directly to C1's
				// TextAlignEnum. Its other fields are copied as they are.
				this.m_PrintInfoTable.Add( new _ST_PRINT_INFO( info.PrintCol, info.DataAcsIndex, (TextAlignEnum)info.TxtAlign, info.bCheckBox, info.bHexConvert ) );
			}
            
			// Success here means both the title array and the column map are ready for
			// BuildFixedGrid and ReflectPrintGrid.
			return true;
		}

        
        /// <summary>
        /// Switches the column map to the 28-column motion layout. It does so only when the pattern
        /// is 1 and the base class's m_bIsMotionUnit flag is set, and it leaves the map untouched
        /// otherwise.
        /// </summary>
        private void SetPrintInfoTable()
        {
            // Both conditions must hold because BuildFixedGrid picks the _FXV_G headers under the
            // same test. The map and the headers must use the same column set.
            if (1 == m_iPattern && m_bIsMotionUnit)	//SD800-HA(CC-Link IEの局情報と詳細設定)画面印刷対応
            {
                #region PrintInfoTable
                // Same entries as the constructor's table, plus a motion-master entry at column 4
                // and a PDO mapping entry at column 18, all using the _FXV_G indices.
                m_PrintInfoTable = new List<_ST_PRINT_INFO>() 
                {
                    new _ST_PRINT_INFO(COLUMN_UNIT_COUNT_FXV_G	,DATA_ACS_INDEX_UNIT_COUNT			,TextAlignEnum.CenterCenter ,false ,false),		//各局数			
				    new _ST_PRINT_INFO(COLUMN_UNIT_NAME_FXV_G	,DATA_ACS_INDEX_UNIT_NAME			,TextAlignEnum.LeftCenter   ,false ,false),		//ユニット名称
				    new _ST_PRINT_INFO(COLUMN_STA_NO_FXV_G		,DATA_ACS_INDEX_STATION_NO			,TextAlignEnum.CenterCenter ,false ,false),		//局番号
				    new _ST_PRINT_INFO(COLUMN_STA_KIND_FXV_G	,DATA_ACS_INDEX_STATION_KIND		,TextAlignEnum.LeftCenter   ,false ,false),		//局種別
				    new _ST_PRINT_INFO(COLUMN_MOTION_FXV_G		,DATA_ACS_INDEX_MOTION_MASTER		,TextAlignEnum.CenterCenter ,true ,false),		//モーションマスタ
				    new _ST_PRINT_INFO(COLUMN_RX_POINT_FXV_G	,DATA_ACS_INDEX_RX_POINT			,TextAlignEnum.RightCenter  ,false ,false),		//RX
				    new _ST_PRINT_INFO(COLUMN_RX_START_FXV_G	,DATA_ACS_INDEX_RX_START			,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RX_END_FXV_G		,DATA_ACS_INDEX_RX_END				,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RY_POINT_FXV_G	,DATA_ACS_INDEX_RY_POINT			,TextAlignEnum.RightCenter  ,false ,false),		//RY
				    new _ST_PRINT_INFO(COLUMN_RY_START_FXV_G	,DATA_ACS_INDEX_RY_START			,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RY_END_FXV_G		,DATA_ACS_INDEX_RY_END				,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RWR_POINT_FXV_G	,DATA_ACS_INDEX_RWr_POINT			,TextAlignEnum.RightCenter  ,false ,false),		//RWr
				    new _ST_PRINT_INFO(COLUMN_RWR_START_FXV_G	,DATA_ACS_INDEX_RWr_START			,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RWR_END_FXV_G		,DATA_ACS_INDEX_RWr_END				,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RWW_POINT_FXV_G	,DATA_ACS_INDEX_RWw_POINT			,TextAlignEnum.RightCenter  ,false ,false),		//RWw
				    new _ST_PRINT_INFO(COLUMN_RWW_START_FXV_G	,DATA_ACS_INDEX_RWw_START			,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_RWW_END_FXV_G		,DATA_ACS_INDEX_RWw_END				,TextAlignEnum.RightCenter  ,false ,true),
				    new _ST_PRINT_INFO(COLUMN_DELI_PARAM_FXV_G	,DATA_ACS_INDEX_PARAM_DELIVERY		,TextAlignEnum.CenterCenter ,true  ,false),		//事前配布パラメータ
                    new _ST_PRINT_INFO(COLUMN_PDO_MAPPING_FXV_G ,DATA_ACS_INDEX_PDO_MAPPING         ,TextAlignEnum.CenterCenter ,false ,false),      //PDOマッピング
                    new _ST_PRINT_INFO(COLUMN_IPADDRESS_FXV_G	,DATA_ACS_INDEX_IPADDRESS			,TextAlignEnum.CenterCenter ,false ,false),		//IPアドレス
				    new _ST_PRINT_INFO(COLUMN_SUBNETMASK_FXV_G	,DATA_ACS_INDEX_SUBNETMASK			,TextAlignEnum.CenterCenter ,false ,false),		//サブネットマスク
				    new _ST_PRINT_INFO(COLUMN_DEF_GATEWAY_FXV_G	,DATA_ACS_INDEX_DEFGATEWAY			,TextAlignEnum.CenterCenter ,false ,false),		//デフォルトゲートウェイIPアドレス
                    new _ST_PRINT_INFO(COLUMN_RSV_ERR_STA_FXV_G ,DATA_ACS_INDEX_RSV_ERR_STATION     ,TextAlignEnum.LeftCenter   ,false ,false),		//予約局/エラー無効局
                    new _ST_PRINT_INFO(COLUMN_COMMU_SYNC_FXV_G	,DATA_ACS_INDEX_COMMU_SYNC			,TextAlignEnum.LeftCenter   ,false ,false),		//通信同期
                    new _ST_PRINT_INFO(COLUMN_ALIAS_FXV_G		,DATA_ACS_INDEX_ALIAS				,TextAlignEnum.LeftCenter   ,false ,false),		//別名
                    new _ST_PRINT_INFO(COLUMN_COMMENT_FXV_G		,DATA_ACS_INDEX_COMMENT				,TextAlignEnum.LeftCenter   ,false ,false),		//コメント
                    new _ST_PRINT_INFO(COLUMN_STA_MODE_FXV_G	,DATA_ACS_INDEX_STATION_MODE		,TextAlignEnum.CenterCenter ,false ,false),		//局モード
                    new _ST_PRINT_INFO(COLUMN_AUTH_CLASS_FXV_G	,DATA_ACS_INDEX_AUTH_CLASS			,TextAlignEnum.LeftCenter   ,false ,false),		//認証クラス
                };
                #endregion
            }
        }

        #region structure
        /// <summary>
        /// Describes one printed column: which grid column to write (PrintCol), which item of a row
        /// to read (DataAcsIndex), its alignment, and whether to show it as a checkbox or as
        /// four-digit hex.
        /// </summary>
        public struct _ST_PRINT_INFO
        {
            public int PrintCol;
            public int DataAcsIndex;
            public TextAlignEnum TxtAlign;
            public bool bCheckBox;
            public bool bHexConvert;

            /// <summary>
            /// Arguments are taken in field order: column, data index, alignment, checkbox flag,
            /// hex flag.
            /// </summary>
            public _ST_PRINT_INFO(int col, int index, TextAlignEnum align, bool check, bool hex)
            {
                PrintCol = col;
                DataAcsIndex = index;
                TxtAlign = align;
                bCheckBox = check;
                bHexConvert = hex;
            }
        }
        #endregion structure

        /// <summary> flexGrid1の構築をします(固定の部分のみ) </summary>
        protected void BuildFixedGrid(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            // iRow counts data rows only, so the grid has two extra rows for the headers.
            // ReflectPrintGrid needs iRow to be at least the number of rows it receives, and iCol
            // to exceed every PrintCol.
            flexGrid.Rows.Count = HEADER_ROW + iRow;	// 合計行数
            flexGrid.Cols.Count = iCol;					// 合計列数
            // Fixing the two header rows gives them header styling and keeps them apart from the
            // data rows. No columns are fixed.
            flexGrid.Rows.Fixed = HEADER_ROW;			// ヘッダ行数
            flexGrid.Cols.Fixed = 0;					// ヘッダ列数
            // 固定列の背景色を白に設定する
            flexGrid.Styles.Frozen.BackColor = Color.White;
            // Filled by GetModuleKindStr for the connected element. Neither string is read later
            // in this method.
            string entityModuleBaseName = "";
            string entityModuleKind2 = "";
            EntityAccessor.GetModuleKindStr(m_EntityAccessor.ConnectElementID, ref entityModuleBaseName, ref entityModuleKind2);


			// With Custom merging, only the ranges added to MergedRanges are drawn as merged
			// cells. FlexGridMergeHeader and the loop below rely on this.
			flexGrid.AllowMerging = AllowMergingEnum.Custom;
			
			// Must use the same test as SetPrintInfoTable and the constructor, so that header
			// positions match the columns ReflectPrintGrid fills.
			if ( 1 == this.m_iPattern )	//SD800-HA(CC-Link IEの局情報と詳細設定)画面印刷対応
			{
				// Writes the 28-column headers. The column map only matches these headers if
				// SetPrintInfoTable has been run for a motion unit.
				if (m_bIsMotionUnit)	// モーションユニットの場合(SD600-HAでない場合)
				{
					// A range from row 0 to row 1 in a single column produces one caption spanning
					// both header rows, for a column that has no sub-captions.
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_UNIT_COUNT_FXV_G, 1, COLUMN_UNIT_COUNT_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00004 );	// 各局数
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_UNIT_NAME_FXV_G, 1, COLUMN_UNIT_NAME_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00003 );		// ユニット名称
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_STA_NO_FXV_G, 1, COLUMN_STA_NO_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00002 );			// 局番号
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_STA_KIND_FXV_G, 1, COLUMN_STA_KIND_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00001 );		// 局種別
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_MOTION_FXV_G, 1, COLUMN_MOTION_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00087 );			// モーションマスタ
					// A range across row 0 only spans the group caption over its three columns.
					// The three following calls label the same columns individually in row 1.
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RX_POINT_FXV_G, 0, COLUMN_RX_END_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00081 );			// RX
					// Point, start and end sub-captions use the same three string IDs in every
					// group (RX, RY, RWr, RWw). Only the row-0 caption tells the groups apart.
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RX_POINT_FXV_G, 1, COLUMN_RX_POINT_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00078 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RX_START_FXV_G, 1, COLUMN_RX_START_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00079 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RX_END_FXV_G, 1, COLUMN_RX_END_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00080 );
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RY_POINT_FXV_G, 0, COLUMN_RY_END_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00084 );			// RY
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RY_POINT_FXV_G, 1, COLUMN_RY_POINT_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00078 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RY_START_FXV_G, 1, COLUMN_RY_START_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00079 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RY_END_FXV_G, 1, COLUMN_RY_END_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00080 );
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RWR_POINT_FXV_G, 0, COLUMN_RWR_END_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00085 );		// RWr
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWR_POINT_FXV_G, 1, COLUMN_RWR_POINT_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00078 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWR_START_FXV_G, 1, COLUMN_RWR_START_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00079 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWR_END_FXV_G, 1, COLUMN_RWR_END_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00080 );
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RWW_POINT_FXV_G, 0, COLUMN_RWW_END_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00086 );		// RWw
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWW_POINT_FXV_G, 1, COLUMN_RWW_POINT_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00078 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWW_START_FXV_G, 1, COLUMN_RWW_START_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00079 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWW_END_FXV_G, 1, COLUMN_RWW_END_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00080 );
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_DELI_PARAM_FXV_G, 1, COLUMN_DELI_PARAM_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00091 );	// 事前配布パラメータ
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_PDO_MAPPING_FXV_G, 1, COLUMN_PDO_MAPPING_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00099 );	// PDOマッピング
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_IPADDRESS_FXV_G, 1, COLUMN_IPADDRESS_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00089 );		// IPアドレス
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_SUBNETMASK_FXV_G, 1, COLUMN_SUBNETMASK_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00090 );	// サブネットマスク
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_DEF_GATEWAY_FXV_G, 1, COLUMN_DEF_GATEWAY_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00092 );	// デフォルトゲートウェイIPアドレス
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RSV_ERR_STA_FXV_G, 1, COLUMN_RSV_ERR_STA_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00093 );	// 予約局/エラー無効局
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_COMMU_SYNC_FXV_G, 1, COLUMN_COMMU_SYNC_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00094 );	// 通信同期
					// One row-0 caption spans alias, comment and station mode. Each of these then
					// gets its own row-1 caption, while authentication class after them spans both
					// rows by itself.
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_ALIAS_FXV_G, 0, COLUMN_STA_MODE_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00077 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_ALIAS_FXV_G, 1, COLUMN_ALIAS_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00095 );			// 別名
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_COMMENT_FXV_G, 1, COLUMN_COMMENT_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00096 );		// コメント
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_STA_MODE_FXV_G, 1, COLUMN_STA_MODE_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00097 );		// 局モード
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_AUTH_CLASS_FXV_G, 1, COLUMN_AUTH_CLASS_FXV_G, GXW3StringID.SID_PARAMDATA_6262_00100 );	// 認証クラス
                } 
				else																							// SD600-HAの場合(SD600HA 画面印刷対応)
				{
					// Same header structure for the 26-column layout, without the motion and PDO
					// mapping columns, matching the constructor's column map.
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_UNIT_COUNT_FXV	, 1, COLUMN_UNIT_COUNT_FXV	, GXW3StringID.SID_PARAMDATA_6262_00004 );	// 各局数
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_UNIT_NAME_FXV	, 1, COLUMN_UNIT_NAME_FXV	, GXW3StringID.SID_PARAMDATA_6262_00003 );	// ユニット名称
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_STA_NO_FXV		, 1, COLUMN_STA_NO_FXV		, GXW3StringID.SID_PARAMDATA_6262_00002 );	// 局番号
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_STA_KIND_FXV	, 1, COLUMN_STA_KIND_FXV	, GXW3StringID.SID_PARAMDATA_6262_00001 );	// 局種別
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RX_POINT_FXV	, 0, COLUMN_RX_END_FXV		, GXW3StringID.SID_PARAMDATA_6262_00081 );	// RX
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RX_POINT_FXV	, 1, COLUMN_RX_POINT_FXV	, GXW3StringID.SID_PARAMDATA_6262_00078 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RX_START_FXV	, 1, COLUMN_RX_START_FXV	, GXW3StringID.SID_PARAMDATA_6262_00079 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RX_END_FXV		, 1, COLUMN_RX_END_FXV		, GXW3StringID.SID_PARAMDATA_6262_00080 );
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RY_POINT_FXV	, 0, COLUMN_RY_END_FXV		, GXW3StringID.SID_PARAMDATA_6262_00084 );	// RY
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RY_POINT_FXV	, 1, COLUMN_RY_POINT_FXV	, GXW3StringID.SID_PARAMDATA_6262_00078 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RY_START_FXV	, 1, COLUMN_RY_START_FXV	, GXW3StringID.SID_PARAMDATA_6262_00079 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RY_END_FXV		, 1, COLUMN_RY_END_FXV		, GXW3StringID.SID_PARAMDATA_6262_00080 );
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RWR_POINT_FXV	, 0, COLUMN_RWR_END_FXV		, GXW3StringID.SID_PARAMDATA_6262_00085 );	// RWr
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWR_POINT_FXV	, 1, COLUMN_RWR_POINT_FXV	, GXW3StringID.SID_PARAMDATA_6262_00078 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWR_START_FXV	, 1, COLUMN_RWR_START_FXV	, GXW3StringID.SID_PARAMDATA_6262_00079 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWR_END_FXV	, 1, COLUMN_RWR_END_FXV		, GXW3StringID.SID_PARAMDATA_6262_00080 );
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RWW_POINT_FXV	, 0, COLUMN_RWW_END_FXV		, GXW3StringID.SID_PARAMDATA_6262_00086 );	// RWw
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWW_POINT_FXV	, 1, COLUMN_RWW_POINT_FXV	, GXW3StringID.SID_PARAMDATA_6262_00078 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWW_START_FXV	, 1, COLUMN_RWW_START_FXV	, GXW3StringID.SID_PARAMDATA_6262_00079 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_RWW_END_FXV	, 1, COLUMN_RWW_END_FXV		, GXW3StringID.SID_PARAMDATA_6262_00080 );
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_DELI_PARAM_FXV	, 1, COLUMN_DELI_PARAM_FXV	, GXW3StringID.SID_PARAMDATA_6262_00091 );	// 事前配布パラメータ
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_IPADDRESS_FXV	, 1, COLUMN_IPADDRESS_FXV	, GXW3StringID.SID_PARAMDATA_6262_00089 );	// IPアドレス
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_SUBNETMASK_FXV	, 1, COLUMN_SUBNETMASK_FXV	, GXW3StringID.SID_PARAMDATA_6262_00090 );	// サブネットマスク
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_DEF_GATEWAY_FXV, 1, COLUMN_DEF_GATEWAY_FXV	, GXW3StringID.SID_PARAMDATA_6262_00092 );	// デフォルトゲートウェイIPアドレス
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_RSV_ERR_STA_FXV, 1, COLUMN_RSV_ERR_STA_FXV	, GXW3StringID.SID_PARAMDATA_6262_00093 );	// 予約局/エラー無効局
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_COMMU_SYNC_FXV	, 1, COLUMN_COMMU_SYNC_FXV	, GXW3StringID.SID_PARAMDATA_6262_00094 );	// 通信同期
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_ALIAS_FXV		, 0, COLUMN_STA_MODE_FXV	, GXW3StringID.SID_PARAMDATA_6262_00077 );
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_ALIAS_FXV		, 1, COLUMN_ALIAS_FXV		, GXW3StringID.SID_PARAMDATA_6262_00095 );	// 別名
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_COMMENT_FXV	, 1, COLUMN_COMMENT_FXV		, GXW3StringID.SID_PARAMDATA_6262_00096 );	// コメント
					FlexGridMergeHeader( ref flexGrid, 1, COLUMN_STA_MODE_FXV	, 1, COLUMN_STA_MODE_FXV	, GXW3StringID.SID_PARAMDATA_6262_00097 );	// 局モード
					FlexGridMergeHeader( ref flexGrid, 0, COLUMN_AUTH_CLASS_FXV	, 1, COLUMN_AUTH_CLASS_FXV	, GXW3StringID.SID_PARAMDATA_6262_00100 );	// 認証クラス
				}
			}
			else																							// SD800-HA ユニットの場合(SD800-HA/SD800G 画面印刷対応)
			{
                // Requires a successful InitializeControl, since WndInfoTitleArray is only
                // assigned there. Each item carries its own cell range and caption, so any header
                // shape the accessor describes can be drawn.
                List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM>.Enumerator e = this.WndInfoTitleArray.GetEnumerator();
				while( e.MoveNext() )
				{
					ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM item = e.Current;
					
					// Titles from the accessor give explicit corners. A range covering one cell
					// just labels it, and a wider range becomes a merged caption.
					CellRange	cellRange	= flexGrid.GetCellRange( item.iTopRow, item.iLeftCol, item.iBottomRow, item.iRightCol );
					
					// The accessor's text is used as it is, with no string-table lookup, unlike
					// FlexGridMergeHeader.
					cellRange.Data = item.szTitle;
					cellRange.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
					flexGrid.MergedRanges.Add( cellRange );
				}
				
			}

		}

		#region flexGridPrint method
		
		/// <summary> クロスタブ構造の固定セルを書きます </summary>
		protected void FlexGridMergeHeader( ref C1FlexGridEx flexGrid, int iRow1, int iCol1, int iRow2, int iCol2, GXW3StringID captionID ) 
		{
			// Equal corners give a single cell, as with the row-1 sub-captions. Different corners
			// give a block that is merged once added below.
			CellRange	cellRange	= flexGrid.GetCellRange( iRow1, iCol1, iRow2, iCol2 );
			
			// The caption is the localized string for captionID, and setting Data on a range
			// writes it to the range's cells.
			cellRange.Data = StringResource.Instance.GetString( captionID );
			cellRange.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			// The range only appears merged because BuildFixedGrid sets AllowMerging to Custom
			// first.
			flexGrid.MergedRanges.Add( cellRange );
		}

		/// <summary>データをグリッドに設定する</summary>
		protected void ReflectPrintGrid( ref C1FlexGridEx flexGrid, ref List<List<string>> outTableItem)
		{
			// Data starts at row 2, right under the HEADER_ROW header rows. Each inner list in
			// outTableItem becomes the next grid row in order.
			int			iRowCnt				= 2;

			foreach( List<string> Row in outTableItem )
			{
				foreach ( _ST_PRINT_INFO printInfo in this.m_PrintInfoTable )
				{
					// A row too short for this entry's index is skipped for that column, and the
					// cell keeps whatever it held. For example, a 30-item row still fills the
					// comment column (index 30 needs 31 items? no: it is skipped) but fills alias
					// (index 29).
					if( Row.Count > printInfo.DataAcsIndex )
					{
						string	cellString	= Row[ printInfo.DataAcsIndex ];
						
						// Each cell gets its own new style, so alignment and data type set for one
						// column never carry over to another column.
						CellStyle	cellStyle	= flexGrid.Styles.Add( "" );
						cellStyle.TextAlign = printInfo.TxtAlign;
						cellStyle.DataType = typeof(string);
						if( printInfo.bCheckBox )
						{
							// Only a non-empty value switches the cell to bool so it is drawn as a
							// centered checkbox. An empty string stays a string cell and prints
							// blank.
							if( !string.IsNullOrEmpty( cellString ) )
							{
                                cellStyle.DataType = typeof( bool );
                                cellStyle.ImageAlign = ImageAlignEnum.CenterCenter;
							}
							
						}
						// The style is attached before the value is written, so the value is
						// stored under the chosen data type.
						flexGrid.SetCellStyle(iRowCnt, printInfo.PrintCol, cellStyle);
						
						// Only the start and end address columns use this. A blank value stays
						// blank and is not printed as "0000".
						if( printInfo.bHexConvert )	
						{
							if( !string.IsNullOrEmpty( cellString ) )
							{
								uint	iCellValue	= 0;
								// The string is read as a decimal number. If parsing fails, for
								// example on "-1" or on text, iCellValue ends up 0.
								UInt32.TryParse( cellString, out iCellValue );
								// "X4" pads to at least four uppercase hex digits. "255" becomes
								// "00FF", "65536" becomes "10000", and a value that failed to
								// parse prints as "0000".
								cellString	= iCellValue.ToString( "X4" );
							}
						}
						
						// PrintCol comes from the column map, so the same row item can land in
						// different columns depending on the layout chosen.
						flexGrid[ iRowCnt, printInfo.PrintCol ] = cellString;

					}
					
				}

			    // The row counter moves on even when every column of a row was skipped, keeping
			    // grid rows aligned with outTableItem.
			    iRowCnt++;
			
			}
		}
		
		
		/// <summary>印刷用のフレックスグリッドの初期化を行います</summary>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
		{
			// ActualSize prints the grid at its on-screen size instead of scaling it to the page.
			flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.ActualSize;

			// Auto-sizing measures the cells' current contents, so this should run after
			// BuildFixedGrid and ReflectPrintGrid have filled the grid.
			flexGrid.AutoSizeCols();								//　列サイズを自動調整
			// The default height is set before AutoSizeRows, so rows are sized from 18 as a
			// starting height.
			flexGrid.Rows.DefaultSize = 18;							// デフォルトの行の高さを変更
			flexGrid.AutoSizeRows();								//　行サイズを自動調整
			// Moves the selection to the top-left header cell.
			flexGrid.Select(0,0);									// 選択範囲の先頭を選ぶ
			// An empty footer string is set for the print.
			flexGrid.PrintParameters.Footer = "";					// フッタ情報を空白にする
		}
        #endregion flexGridPrint method
		
		#endregion public method
		
	}
}
