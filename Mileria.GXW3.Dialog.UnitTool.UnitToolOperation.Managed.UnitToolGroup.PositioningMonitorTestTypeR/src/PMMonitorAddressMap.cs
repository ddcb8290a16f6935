/*
 * Holds the fixed lookup tables for a positioning-monitor test screen and runs no logic of its
 * own. Row tables pair a string-table ID with a display class, a column width, an offset placement
 * and a separator string. Static string maps, declared later in the class, give a device address
 * for each row and for each of four columns. In the monitor maps, each column repeats one item at
 * a base address stepped by 100, such as Md.20 at 800, 900, 1000 and 1100. In the history maps,
 * each row is one record slot. All tables are static field initializers, built once before the
 * class is first used.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. Every field is public static and
    /// none is readonly. Any code in the assembly can therefore replace a whole table or overwrite
    /// one element, and every screen that reads that table afterwards sees the change. Each table's
    /// row order is fixed only by the order of its initializer, so inserting an entry shifts the
    /// index of every entry after it. A matching row in a sibling address map has to move with it
    /// to keep the same position.
    /// </summary>
    class PMMonitorAddressMap
    {
        /// <summary>
        /// Does nothing. All data lives in static fields, so callers can reach every table through
        /// the class name without an instance. Creating an instance neither fills nor copies any
        /// table. The static initializers run once for the type, whether or not the constructor is
        /// ever called.
        /// </summary>
        public PMMonitorAddressMap()
        {
        }

        #region 加工条件表示
        /// <summary>
        /// Holds 31 entries, each with a string ID, a layout kind, a display class, exactly four
        /// address strings and a bit-status mode. The first entry is a title with CLASS_TYPE.NULL
        /// and four empty addresses. The SINGLE entries (X0, X1, Y0) fill only the first slot. The
        /// VARIABLE entries fill all four slots, one per column. Column steps vary by group: X4 to
        /// X7 are consecutive, Y8, YA, YC, YE step by two, and Md.30 steps 816, 916, 1016, 1116.
        /// Only two entries use BitStatus.ErrWrn, and one entry (Cd.8 at 1505…1805) uses SHORT
        /// rather than BIT.
        /// </summary>
        public static ST_UNIT_INFO[] UnitInfoGridData =
        {
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_00_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.TITLE,	  //タイトル表示
				            CLASS_TYPE.NULL,	  //表示値なし
				            new string[] {"","","",""} ,	  //アドレスなし
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_01_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.SINGLE,	  //先頭のみ有効
				            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"X0","","",""} ,	  //先頭のみ有効
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_02_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.SINGLE,	  //先頭のみ有効
				            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"X1","","",""} ,	  //先頭のみ有効
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_03_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"X4","X5","X6","X7"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_04_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"X8","X9","XA","XB"} ,	  //アドレスグループ 可変
				            BitStatus.ErrWrn), //アドレスビットがエラー警告状態 ON：ErrorまたはWarning
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_05_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"XC","XD","XE","XF"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_06_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"X10","X11","X12","X13"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_07_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"X14","X15","X16","X17"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_08_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.SINGLE,	  //先頭のみ有効
				            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Y0","","",""} ,	  //先頭のみ有効
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_09_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Y4","Y5","Y6","Y7"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_10_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Y8","YA","YC","YE"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_11_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Y9","YB","YD","YF"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_12_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Y10","Y11","Y12","Y13"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_13_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Y14","Y15","Y16","Y17"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_14_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Md.30(816:0b)","Md.30(916:0b)","Md.30(1016:0b)","Md.30(1116:0b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_15_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Md.30(816:1b)","Md.30(916:1b)","Md.30(1016:1b)","Md.30(1116:1b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_16_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Md.30(816:2b)","Md.30(916:2b)","Md.30(1016:2b)","Md.30(1116:2b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_17_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Md.30(816:3b)","Md.30(916:3b)","Md.30(1016:3b)","Md.30(1116:3b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_18_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Md.30(816:4b)","Md.30(916:4b)","Md.30(1016:4b)","Md.30(1116:4b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_19_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Md.30(816:5b)","Md.30(916:5b)","Md.30(1016:5b)","Md.30(1116:5b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_20_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Md.30(816:6b)","Md.30(916:6b)","Md.30(1016:6b)","Md.30(1116:6b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_21_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON/OFFで表示
				            new string[] {"Md.30(816:8b)","Md.30(916:8b)","Md.30(1016:8b)","Md.30(1116:8b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_22_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.SHORT,	  //DI(C接点)の状態 ON/OFFで引数の値にしたがって表示
				            new string[] {"Cd.8(1505)","Cd.8(1605)","Cd.8(1705)","Cd.8(1805)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_23_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON Autotune実行中
				            new string[] {"Md.31(817:0b)","Md.31(917:0b)","Cd.8(1017:0b)","Cd.8(1117:0b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_24_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON 内部形トルク制限中
				            new string[] {"Md.31(817:1b)","Md.31(917:1b)","Cd.8(1017:1b)","Cd.8(1117:1b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_25_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON サーボON状態
				            new string[] {"Md.31(817:2b)","Md.31(917:2b)","Cd.8(1017:2b)","Cd.8(1117:2b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_26_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON すべてのdisへ
				            new string[] {"Md.31(817:3b)","Md.31(917:3b)","Cd.8(1017:3b)","Cd.8(1117:3b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_27_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON 機械診断運転中
				            new string[] {"Md.31(817:4b)","Md.31(917:4b)","Cd.8(1017:4b)","Cd.8(1117:4b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_28_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON モデル制御中
				            new string[] {"Md.31(817:5b)","Md.31(917:5b)","Cd.8(1017:5b)","Cd.8(1117:5b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_29_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON 
				            new string[] {"Md.31(817:9b)","Md.31(917:9b)","Cd.8(1017:9b)","Cd.8(1117:9b)"} ,	  //アドレスグループ 可変
				            BitStatus.ErrWrn), //アドレスビットがエラー警告状態  ONでエラー ONでワーニング
            new ST_UNIT_INFO((GXW3StringID)Base_StringTable.ID_M_WORK_COND_90_30_STRING,	 //単位情報　加工条件　90：新パラ(Pr.90)
				            INFO_TYPE.VARIABLE,	  //アドレスグループ 可変
                            CLASS_TYPE.BIT,	  //DI(C接点)の状態 ON 安全リレー動作中
				            new string[] {"Md.31(817:10b)","Md.31(917:10b)","Cd.8(1017:10b)","Cd.8(1117:10b)"} ,	  //アドレスグループ 可変
				            BitStatus.Status), //以下は使用しない
        };

        #endregion

		#region 表示(ビットの情報行)
        /// <summary>
        /// Holds twelve grid rows. Each row is 200 wide and uses OFFSET_TYPE.START_END with an
        /// empty separator string. The rows show numeric values (SHORT), apart from one ERRCODE row
        /// and one WARNINGCODE row in positions nine and ten, counting from zero.
        /// OperationMonitorAddressMap also has twelve rows of four addresses, so row i of each list
        /// sits at the same index. For example, index 0 lines up with Md.20(800,801) in the first
        /// column and Md.20(1100,1101) in the fourth. Adding or removing an entry here without the
        /// matching map row leaves the two lists at different lengths.
        /// </summary>
        public static ST_GRID_TYPE[] OperationMonitorGridData =
        {
            new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_CURRENT_CONTROL_MODE_STRING, //単位制御モード｜単位制御マスクモード
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

 			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_TARGET_POSITION_STRING, //単位目標位置
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

 			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_TARGET_SPEED_STRING, //単位目標速度
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_POSITION_CALCULATED_STRING, //単位位置
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_SPEED_1000_STRING, //単位速度｜単位速度.1000
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列
		
  			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_COMMAND_SPEED_M_UNIT_STRING, //単位内部速度指令値M単位
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

 			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_FEEDBACK_SPEED_M_UNIT_P_DIRECTION_OT_STRING, //単位内部速度フィードバックM単位/方向OT
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_COMMAND_TORQUE_STRING, //単位内部トルク指令値
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_CURRENT_VALUE_STRING, //単位内部トルクフィードバック
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

		  	new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_ERROR_CODE_MAIN_STRING, //単位エラーコード｜単位エラーコード(主軸)
				             200, //列幅
				             CLASS_TYPE.ERRCODE, //エラーコードを国際値で表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_WARNING_CODE_STRING, //単位ワーニングコード
				             200, //列幅
				             CLASS_TYPE.WARNINGCODE, //ワーニングコードを国際値で表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_MAIN_UNIT_MAIN_AXIS_TARGET_POSITION_BEFORE_FILTER_OUTPUT_STRING, //軸間指令偏差
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             "")  //文字列
        };

        /// <summary>
        /// Holds fourteen rows, each 200 wide and START_END, matching the fourteen rows of
        /// OperationMonitorAxisAddressMap. Three entries cast a numeric literal straight to
        /// GXW3StringID instead of naming a Base_StringTable constant. They still count toward the
        /// row index like any other entry. The one BIT row, at index 11, lines up with map row 11,
        /// whose four addresses all carry a single-bit suffix such as Md.31(817:10b). The SHORT
        /// rows line up with word addresses such as Md.40(831) or with two-word pairs such as
        /// Md.32(818,819).
        /// </summary>
        public static ST_GRID_TYPE[] OperationMonitorAxisGridData =
        {
            new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_AXIS_CURRENT_CONTROL_MODE_STRING, //軸制御モード｜軸制御モードσ
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

 			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_AXIS_TARGET_POSITION_STRING, //軸目標位置
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

 			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_AXIS_TARGET_SPEED_STRING, //軸目標速度
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_AXIS_POSITION_CALCULATED_STRING, //軸位置
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_AXIS_SPEED_STRING, //軸速度
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_COMMAND_LOAD_FACTOR_STRING, //軸内部速度指令値当該軸
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_AXIS_RUN_LOAD_FACTOR_STRING, //軸内部速度フィードバック当該軸
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_POSITION_ERROR_WIRE_STRING, //軸位置偏差｜軸ワーニングコードσ
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)3100051,
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)3100052,
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)3100053,
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_POSITION_LOOP_FEEDBACK_STRING, //軸自動チューニング状態
				             200, //列幅
				             CLASS_TYPE.BIT, //ON/OFFで表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

 			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_LOAD_FACTOR_STRING, //軸負荷率
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_AXIS_AXIS_MACHINE_DIAGNOSIS_STATUS_STRING, //軸指令トルク
				             200, //列幅
				             CLASS_TYPE.SHORT, //内部値を数値表示
				             OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				             "")  //文字列
        };

		/// <summary>
		/// Holds eleven rows, each 200 wide and START_END, the same count as
		/// OperationMonitorSpeedPositionControlAddressMap. The BIT class appears only at indexes 8
		/// and 10. Those are the two map rows whose addresses end in a single-bit suffix:
		/// Md.31(817:1b) and Md.31(817:0b), stepped by 100 per column. Index 7 takes its string ID
		/// from the literal 3100064 rather than a named constant. Several entries repeat the
		/// Japanese note for a numeric display even where the class is BIT. The CLASS_TYPE
		/// argument, not the trailing comment, is the value the constructor receives.
		/// </summary>
		public static ST_GRID_TYPE[] OperationMonitorSpeedPositionControl=
		{
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_REQUEST_1_1000_STRING, //速度指令
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_POSITION_DEVIATION_STRING, //速度位置偏差
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_COMMAND_SPEED_1000_STRING, //速度指令値
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_SPEED_FEEDBACK_1000_STRING, //速度フィードバック
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_TORQUE_COMMAND_STRING, //トルク指令値
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_SPEED_INTEGRATION_OUTPUT_STRING, //速度積分出力(トルク指令値)
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_SPEED_RESTRICT_TORQUE_OUTPUT_STRING, //速度制限中トルク出力
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)3100064,
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列
			
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_POSITION_CONTROL_UNMASK_COMPLETE_STRING, //位置制御非マスク完了
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_SPEED_CONTROL_REGENERATIVE_CLEAR_STRING, //速度制御回生電力
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_SPEED_POSITION_CONTROL_SET_POINT_POSITION_STRING, //位置制御設定点
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            "")  //文字列
		};

		/// <summary>
		/// Holds ten rows, each 200 wide and START_END, matching the ten rows of
		/// OperationMonitorPositionSpeedControlAddressMap. BIT entries sit at indexes 7 and 9. The
		/// map rows at those indexes hold single-bit addresses, Md.31(817:5b) and Md.31(817:0b),
		/// with the other columns at 917, 1017 and 1117. The remaining entries are SHORT. In the
		/// map they face one-word addresses such as Cd.26(1532) or two-word addresses such as
		/// Cd.25(1530,1531). Both lists must keep the same order for index i to refer to the same
		/// item in each.
		/// </summary>
		public static ST_GRID_TYPE[] OperationMonitorPositionSpeedControl=
		{
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_REQUEST_1_STRING, //位置指令
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_POSITION_DEVIATION_STRING, //位置位置偏差
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_COMMAND_SPEED_1000_STRING, //速度指令値(速度制限後)
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_SPEED_FEEDBACK_1000_STRING, //速度フィードバック
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_COMMAND_TORQUE_STRING, //トルク指令1
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_SPEED_INTEGRATION_OUTPUT_STRING, //速度積分出力(トルク指令値)
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_SPEED_RESTRICT_TORQUE_OUTPUT_STRING, //速度制限中トルク出力
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列
			
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_POSITION_CONTROL_UNMASK_COMPLETE_STRING, //位置制御非マスク完了
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_SPEED_CONTROL_REGENERATIVE_CLEAR_STRING, //速度制御回生電力
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_POSITION_POSITION_CONTROL_SET_POINT_POSITION_STRING, //位置制御設定点
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            "")  //文字列
		};

		/// <summary>
		/// Holds thirteen rows, each 200 wide and START_END, the same count as
		/// OperationMonitorHomingAddressMap. Indexes 0 to 4 are SHORT and face word addresses, for
		/// example Md.34(824,825) and Md.35(826). Indexes 5 to 12 are BIT and face single-bit
		/// addresses: Md.31 bits 2, 3 and 4 at 817, then Md.30 bits 0, 1, 5, 6 and 8 at 816. In
		/// every case the second, third and fourth columns step the base by 100, so Md.30(816:8b)
		/// becomes 916, 1016 and 1116.
		/// </summary>
		public static ST_GRID_TYPE[] OperationMonitorHoming=
		{
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_REQUEST_STRING, //原点復帰位置指令値
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_POSITION_DEVIATION_STRING, //原点復帰位置偏差
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_COMMAND_SPEED_STRING, //原点復帰速度指令値
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_SPEED_FEEDBACK_STRING, //原点復帰速度フィードバック
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_TORQUE_COMMAND_STRING, //原点復帰トルク指令値
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_COM_OR_LSP_REFERENCE_RUN_OR_FINISH_STRING, //原点復帰動作中／完了
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_LSP_REFERENCE_COMPLETE_STRING, //原点復帰時LIMIT位置決め完了
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_REFERENCE_COMPLETE_STRING, //原点復帰完了
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_REFERENCE_REQUEST_CHECK_SIGNAL_STRING, //原点復帰要求チェック中
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_SERVO_READY_STRING, //サーボ準備中
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_READY_TO_OPERATE_STRING, //動作準備準備中
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_Z_PULSE_READING_STRING, //Z相パルス読取中
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_REFERENCE_FAST_DECELERATION_STRING, //原点復帰高速減速中
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            "")  //文字列
		};

		/// <summary>
		/// Holds twelve rows, each 200 wide and START_END, matching the twelve rows of
		/// OperationMonitorJOGAddressMap. The two BIT entries at indexes 3 and 4 face the map rows
		/// Y8, YA, YC, YE and Y9, YB, YD, YF, so each column takes one even and one odd Y point.
		/// The Pr.31 row steps by 150 rather than 100: 48 and 49, then 198 and 199, 348 and 349,
		/// 498 and 499. The Pr.24(33) row fills only the first column and leaves the other three as
		/// empty strings.
		/// </summary>
		public static ST_GRID_TYPE[] OperationMonitorJOG=
		{
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_POSITION_STRING, //位置指令
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_POSITION_DEVIATION_STRING, //位置偏差
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_COMMAND_LOAD_FACTOR_STRING, //内部指令負荷率
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_COMMAND_LOAD_FACTOR_POSITIVE_ROTATE_STRING, //内部指令正回転中
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_COMMAND_LOAD_FACTOR_INVERSE_ROTATE_STRING, //内部指令逆回転中
				            200, //列幅
				            CLASS_TYPE.BIT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_AXIS_FEEDBACK_LOAD_FACTOR_STRING, //軸指令トルク
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_AXIS_FEEDBACK_LOAD_FACTOR_1_THOUSANDTH_STRING, //負荷率
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_SHAKE_BACK_TORQUE_STRING, //平均負荷トルク
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_WARNING_CODE_SIGNED_STRING, //軸ワーニングコード
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_ERROR_CODE_NONE_STRING, //軸エラーコード
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_TARGET_SPEED_P_DIRECTION_OT_STRING, //目標速度
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            ""), //文字列

			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_MONITOR_JOG_FEEDBACK_SPEED_P_DIRECTION_OT_STRING, //速度
				            200, //列幅
				            CLASS_TYPE.SHORT, //内部値を数値表示
				            OFFSET_TYPE.START_END, //オフセット アドレスの配置
 				            "")  //文字列
		};
		#endregion

		#region 起動時情報 ID:3100103 - ID:3100115

		/// <summary>
		/// Holds thirteen columns, one per column of each of the sixteen StartHistoryAddressMap
		/// rows. Row r reads Md.3 to Md.7 at 1212+5r to 1216+5r and Md.50 at 1440+r. For r = 2 that
		/// gives 1222 to 1226 and 1442. The year-to-second columns take the high byte, then the low
		/// byte, of Md.50, Md.5 and Md.6. Only the year column has a width (120); the other five
		/// time parts have width 0. Their separators, in order, are "/", "/", " ", ":" and ":". The
		/// three BIT columns face single-bit addresses such as Md.7(1216:15b).
		/// </summary>
		public static ST_GRID_TYPE[] StartUpHistoryGridData =
		{
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_ITEM_SETTING_PARAMETER_READ_MODE_STRING, //項目設定　設定パラメータ読込モード
                				180,
								CLASS_TYPE.BIT,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_ITEM_SETTING_PA_SAVE_SELECTION_STRING, //項目設定　PA保存選択
                				150,
								CLASS_TYPE.SHORT,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_ITEM_SETTING_PERFORMANCE_ADJUSTMENT_SAVE_REQUEST_STRING, //項目設定　パフォーマンス調整保存期待値
                				150,
								CLASS_TYPE.SHORT,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_ITEM_SETTING_CHECK_COMBINATION_STRING, //項目設定　チェック組合せ
                				60,
								CLASS_TYPE.SHORT,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_YEAR_STRING, //年
                				120,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.START,
								""),   
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_MONTH_STRING, //月
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								"/"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_DAY_STRING, //日
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								"/"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_HOUR_STRING, //時
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								" "),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_MINUT_STRING, //分
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								":"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_SECOND_STRING, //秒
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.END,
								":"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_DRIVER_COMMUNICATION_SETTING_TIMING_ID_STRING, //ドライバ通信設定タイミングID
                				150,
								CLASS_TYPE.BIT,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_ETHER_COMMUNICATION_SETTING_TIMING_ID_STRING, //Ether通信設定タイミングID
                				150,
								CLASS_TYPE.BIT,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_START_ALARM_NO_STRING, //アラーム番号
                				150,
								CLASS_TYPE.ERRCODE,
								OFFSET_TYPE.START_END,
								"")
		};

		#endregion

		#region 異常履歴 ID:3100116 - ID:3100124

		/// <summary>
		/// Holds nine columns: a history number, an ERRCODE column, six TIME parts placed START,
		/// MID and END with the same separators as the start-up table, and a 200-wide number
		/// column. ErrorHistoryAddressMap has sixteen rows of eight addresses. Row r reads Md.9 at
		/// 1293+4r, Md.10 at 1294+4r, Md.11 at 1295+4r and Md.12 at 1296+4r, and the high and low
		/// bytes of Md.51 at 1456+r. For r = 1 that gives 1297, 1298, 1457, 1299 and 1300. Md.11
		/// and Md.12 are each split into a high byte and a low byte.
		/// </summary>
		public static ST_GRID_TYPE[] ErrorHistoryGridData =
		{
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_ERROR_HISTORY_NUMBER_STRING, //履歴番号
                				100,
								CLASS_TYPE.SHORT,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_ERROR_ERROR_CODE_STRING, //エラーコード
                				100,
								CLASS_TYPE.ERRCODE,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_ERROR_YEAR_STRING, //年
                				120,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.START,
								""),   
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_ERROR_MONTH_STRING, //月
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								"/"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_ERROR_DAY_STRING, //日
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								"/"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_ERROR_HOUR_STRING, //時
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								" "),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_ERROR_MINUT_STRING, //分
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								":"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_ERROR_SECOND_STRING, //秒
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.END,
								":"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_ERROR_ALARM_NO_STRING, //アラーム番号
                				200,
								CLASS_TYPE.SHORT,
								OFFSET_TYPE.START_END,
								"")

		};
		#endregion

		#region ワーニング履歴 ID:3100125 - ID:3100133
		/// <summary>
		/// Lays out nine columns like ErrorHistoryGridData, with WARNINGCODE in place of ERRCODE
		/// for the second column. WarningHistoryAddressMap has sixteen rows of eight addresses with
		/// the same stride. Row r reads Md.14 at 1358+4r, Md.15 at 1359+4r, Md.16 at 1360+4r and
		/// Md.17 at 1361+4r, plus the split bytes of Md.52 at 1472+r. For the last row, r = 15,
		/// that gives 1418, 1419, 1487, 1420 and 1421. Adding a history slot means extending both
		/// the stride-4 block and the stride-1 block by one step.
		/// </summary>
		public static ST_GRID_TYPE[] WarningHistoryGridData =
		{
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_WARNING_HISTORY_NUMBER_STRING, //履歴番号
                				100,
								CLASS_TYPE.SHORT,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_WARNING_WARNING_CODE_STRING, //ワーニングコード
                				100,
								CLASS_TYPE.WARNINGCODE,
								OFFSET_TYPE.START_END,
								""),
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_WARNING_YEAR_STRING, //年
                				120,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.START,
								""),   
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_WARNING_MONTH_STRING, //月
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								"/"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_WARNING_DAY_STRING, //日
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								"/"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_WARNING_HOUR_STRING, //時
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								" "),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_WARNING_MINUT_STRING, //分
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.MID,
								":"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_WARNING_SECOND_STRING, //秒
                				0,
								CLASS_TYPE.TIME,
								OFFSET_TYPE.END,
								":"),                                               
			new ST_GRID_TYPE((GXW3StringID)Base_StringTable.ID_M_HISTORY_WARNING_ALARM_NO_STRING, //アラーム番号
                				200,
								CLASS_TYPE.SHORT,
								OFFSET_TYPE.START_END,
								"")

		};
		#endregion

		#region 共通

		//アドレスマップ 3000xxx形式のアドレス 単位情報-盤情報-「加工条件」
		public static string[,] OperationMonitorAddressMap =
		{
			{"Md.20(800,801)","Md.20(900,901)","Md.20(1000,1001)","Md.20(1100,1101)"}, //単位制御モード｜単位制御マスクモード
			{"Md.28(812,813)","Md.28(912,913)","Md.28(1012,1013)","Md.28(1112,1113)"}, //単位目標位置
			{"Md.26(809)","Md.26(909)","Md.26(1009)","Md.26(1109)"},              //単位目標速度
			{"Md.44(835)","Md.44(935)","Md.44(1035)","Md.44(1135)"},              //単位位置
			{"Md.47(838:0b-1b)","Md.47(938:0b-1b)","Md.47(1038:0b-1b)","Md.47(1138:0b-1b)"}, //単位速度.1000
			{"Md.47(838:8b-15b)","Md.47(938:8b-15b)","Md.47(1038:8b-15b)","Md.47(1138:8b-15b)"}, //単位内部速度指令値M単位
			{"Md.47(838:2b-3b)","Md.47(938:2b-3b)","Md.47(1038:2b-3b)","Md.47(1138:2b-3b)"},    //単位内部速度フィードバックM単位/方向OT.
			{"Md.47(838:4b-5b)","Md.47(938:4b-5b)","Md.47(1038:4b-5b)","Md.47(1138:4b-5b)"},    //単位内部トルク指令値.
			{"Md.47(838:6b-7b)","Md.47(938:6b-7b)","Md.47(1038:6b-7b)","Md.47(1138:6b-7b)"},    //単位内部トルクフィードバック.
			{"Md.23(806)","Md.23(906)","Md.23(1006)","Md.23(1106)"},            //単位エラーコード｜単位エラーコード(主軸)
			{"Md.24(807)","Md.24(907)","Md.24(1007)","Md.24(1107)"},            //単位ワーニングコード
			{"Md.25(808)","Md.25(908)","Md.25(1008)","Md.25(1108)"}             //軸間指令偏差
		};
		//アドレスマップ 3000xxx形式のアドレス 単位情報-軸情報-「加工条件」
		public static string[,] OperationMonitorAxisAddressMap =
		{
			{"Md.20(800,801)","Md.20(900,901)","Md.20(1000,1001)","Md.20(1100,1101)"}, //単位制御モード｜単位制御マスクモード
			{"Md.28(812,813)","Md.28(912,913)","Md.28(1012,1013)","Md.28(1112,1113)"}, //単位目標位置
			{"Md.26(809)","Md.26(909)","Md.26(1009)","Md.26(1109)"},   //単位目標速度
			{"Md.32(818,819)","Md.32(918,919)","Md.32(1018,1019)","Md.32(1118,1119)"}, //軸目標位置　予定
			{"Md.21(802,803)","Md.21(902,903)","Md.21(1002,1003)","Md.21(1102,1103)"}, //軸制御マスクモード
			{"Cd.9(1506,1507)","Cd.9(1606,1607)","Cd.9(1706,1707)","Cd.9(1806,1807)"}, //軸指令 制御モード
			{"Cd.14(1514,1515)","Cd.14(1614,1615)","Cd.14(1714,1715)","Cd.14(1814,1815)"},   //単位目標位置
			{"Cd.13(1513)","Cd.13(1613)","Cd.13(1713)","Cd.13(1813)"},      //速度指令
			{"Cd.34(1544)","Cd.34(1644)","Cd.34(1744)","Cd.34(1844)"},      //速度指令値
			{"Cd.35(1545)","Cd.35(1645)","Cd.35(1745)","Cd.35(1845)"},      //速度フィードバック
			{"Md.40(831)","Md.40(931)","Md.40(1031)","Md.40(1131)"},   //軸負荷トルク
			{"Md.31(817:10b)","Md.31(917:10b)","Md.31(1017:10b)","Md.31(1117:10b) "}, //軸自動チューニング状態
			{"Cd.8(1505)","Cd.8(1605)","Cd.8(1705)","Cd.8(1805)"},          //単位内部トルクフィードバック
			{"Cd.37(1547)","Cd.37(1647)","Cd.37(1747)","Cd.37(1847)"}       //単位エラーコード｜単位エラーコード(主軸)
		};
		//3012
		public static string[,] OperationMonitorSpeedPositionControlAddressMap =
		{
			{"Md.20(800,801)","Md.20(900,901)","Md.20(1000,1001)","Md.20(1100,1101)"}, //単位制御モード｜単位制御マスクモード
			{"Md.28(812,813)","Md.28(912,913)","Md.28(1012,1013)","Md.28(1112,1113)"}, //単位目標位置
			{"Md.26(809)","Md.26(909)","Md.26(1009)","Md.26(1109)"},   //単位目標速度
			{"Md.33(820,821)","Md.33(920,921)","Md.33(1020,1021)","Md.33(1120,1121)"}, //位置指令
			{"Md.22(804,805)","Md.22(904,905)","Md.22(1004,1005)","Md.22(1104,1105)"}, //位置偏差
			{"Md.27(810,811)","Md.27(910,911)","Md.27(1010,1011)","Md.27(1110,1111)"}, //目標軸間位置偏差
			{"Md.29(814,815)","Md.29(914,915)","Md.29(1014,1015)","Md.29(1114,1115)"}, //軸位置
			{"Cd.23(1526,1527)","Cd.23(1626,1627)","Cd.23(1726,1727)","Cd.23(1826,1827)"}, //内部速度指令値
			{"Md.31(817:1b)","Md.31(917:1b)","Md.31(1017:1b)","Md.31(1117:1b)"}, //内部トルク制限中
			{"Cd.24(1528)","Cd.24(1628)","Cd.24(1728)","Cd.24(1828)"}, //内部速度フィードバック
			{"Md.31(817:0b)","Md.31(917:0b)","Md.31(1017:0b)","Md.31(1117:0b)"} //サーボON状態
		};

		//3013
		public static string[,] OperationMonitorPositionSpeedControlAddressMap =
		{
			{"Md.20(800,801)","Md.20(900,901)","Md.20(1000,1001)","Md.20(1100,1101)"}, //単位制御モード｜単位制御マスクモード
			{"Md.28(812,813)","Md.28(912,913)","Md.28(1012,1013)","Md.28(1112,1113)"}, //単位目標位置
			{"Md.26(809)","Md.26(909)","Md.26(1009)","Md.26(1109)"},   //単位目標速度
			{"Md.33(820,821)","Md.33(920,921)","Md.33(1020,1021)","Md.33(1120,1121)"}, //位置指令
			{"Md.22(804,805)","Md.22(904,905)","Md.22(1004,1005)","Md.22(1104,1105)"}, //位置偏差
			{"Md.27(810,811)","Md.27(910,911)","Md.27(1010,1011)","Md.27(1110,1111)"}, //目標軸間位置偏差
			{"Cd.25(1530,1531)","Cd.25(1630,1631)","Cd.25(1730,1731)","Cd.25(1830,1831)"}, //内部速度指令値
			{"Md.31(817:5b)","Md.31(917:5b)","Md.31(1017:5b)","Md.31(1117:5b)"}, //内部トルク制限中
			{"Cd.26(1532)","Cd.26(1632)","Cd.26(1732)","Cd.26(1832)"}, //内部速度フィードバック
			{"Md.31(817:0b)","Md.31(917:0b)","Md.31(1017:0b)","Md.31(1117:0b)"} //サーボON状態
		};

		//3014
		public static string[,] OperationMonitorHomingAddressMap =
		{
			{"Md.20(800,801)","Md.20(900,901)","Md.20(1000,1001)","Md.20(1100,1101)"}, //単位制御モード｜単位制御マスクモード
			{"Md.28(812,813)","Md.28(912,913)","Md.28(1012,1013)","Md.28(1112,1113)"}, //単位目標位置
			{"Md.26(809)","Md.26(909)","Md.26(1009)","Md.26(1109)"},   //単位目標速度
			{"Md.34(824,825)","Md.34(924,925)","Md.34(1024,1025)","Md.34(1124,1125)"}, //原点復帰目標位置
			{"Md.35(826)","Md.35(926)","Md.35(1026)","Md.35(1126)"}, //原点復帰目標速度
			{"Md.31(817:2b)","Md.31(917:2b)","Md.31(1017:2b)","Md.31(1117:2b)"}, //制御運転中
			{"Md.31(817:3b)","Md.31(917:3b)","Md.31(1017:3b)","Md.31(1117:3b)"}, //LSP基準
			{"Md.31(817:4b)","Md.31(917:4b)","Md.31(1017:4b)","Md.31(1117:4b)"}, //原点復帰完了
			{"Md.30(816:0b)","Md.30(916:0b)","Md.30(1016:0b)","Md.30(1116:0b)"}, //原点復帰中要求チェック中
			{"Md.30(816:1b)","Md.30(916:1b)","Md.30(1016:1b)","Md.30(1116:1b)"}, //サーボ準備中
			{"Md.30(816:5b)","Md.30(916:5b)","Md.30(1016:5b)","Md.30(1116:5b)"}, //動作準備中
			{"Md.30(816:6b)","Md.30(916:6b)","Md.30(1016:6b)","Md.30(1116:6b)"}, //ｚ相パルス読取中
			{"Md.30(816:8b)","Md.30(916:8b)","Md.30(1016:8b)","Md.30(1116:8b)"} //高速/低速アプローチ中
		};

		//3016
		public static string[,] OperationMonitorJOGAddressMap =
		{
			{"Md.20(800,801)","Md.20(900,901)","Md.20(1000,1001)","Md.20(1100,1101)"}, //単位制御モード｜単位制御マスクモード
			{"Md.28(812,813)","Md.28(912,913)","Md.28(1012,1013)","Md.28(1112,1113)"}, //単位目標位置
			{"Md.26(809)","Md.26(909)","Md.26(1009)","Md.26(1109)"},   //単位目標速度
			{"Y8","YA","YC","YE"},   //FWD
			{"Y9","YB","YD","YF"},   //REV
			{"Cd.17(1518,1519)","Cd.17(1618,1619)","Cd.17(1718,1719)","Cd.17(1818,1819)"},   //動作スピード
			{"Pr.31(48,49)","Pr.31(198,199)","Pr.31(348,349)","Pr.31(498,499)"},   //JOG加減速時間
			{"Pr.32(50)","Pr.32(200)","Pr.32(350)","Pr.32(500)"},   //JOG減速停止待機時間一時停止周期
			{"Pr.33(51)","Pr.33(201)","Pr.33(351)","Pr.33(501)"},   //JOG最大一時停止周期
			{"Cd.21(1524)","Cd.21(1624)","Cd.21(1724)","Cd.21(1824)"},   //内部指令
			{"Pr.24(33)","","",""},   //ウエイト移動（ステップ2以降）
			{"Cd.20(1522,1523)","Cd.20(1622,1623)","Cd.20(1722,1723)","Cd.20(1822,1823)"} //動作位置
		};

		//起動時情報
		public static string[,] StartHistoryAddressMap =
		{
			{"Md.3(1212:15b)","Md.3(1212:8b-9b)","Md.3(1212:0b-7b)","Md.4(1213)","Md.50(1440:8b-15b)","Md.50(1440:0b-7b)","Md.5(1214:8b-15b)","Md.5(1214:0b-7b)","Md.6(1215:8b-15b)","Md.6(1215:0b-7b)","Md.7(1216:15b)","Md.7(1216:14b)","Md.7(1216:0b-13b)"},
			{"Md.3(1217:15b)","Md.3(1217:8b-9b)","Md.3(1217:0b-7b)","Md.4(1218)","Md.50(1441:8b-15b)","Md.50(1441:0b-7b)","Md.5(1219:8b-15b)","Md.5(1219:0b-7b)","Md.6(1220:8b-15b)","Md.6(1220:0b-7b)","Md.7(1221:15b)","Md.7(1221:14b)","Md.7(1221:0b-13b)"},
			{"Md.3(1222:15b)","Md.3(1222:8b-9b)","Md.3(1222:0b-7b)","Md.4(1223)","Md.50(1442:8b-15b)","Md.50(1442:0b-7b)","Md.5(1224:8b-15b)","Md.5(1224:0b-7b)","Md.6(1225:8b-15b)","Md.6(1225:0b-7b)","Md.7(1226:15b)","Md.7(1226:14b)","Md.7(1226:0b-13b)"},
			{"Md.3(1227:15b)","Md.3(1227:8b-9b)","Md.3(1227:0b-7b)","Md.4(1228)","Md.50(1443:8b-15b)","Md.50(1443:0b-7b)","Md.5(1229:8b-15b)","Md.5(1229:0b-7b)","Md.6(1230:8b-15b)","Md.6(1230:0b-7b)","Md.7(1231:15b)","Md.7(1231:14b)","Md.7(1231:0b-13b)"},
			{"Md.3(1232:15b)","Md.3(1232:8b-9b)","Md.3(1232:0b-7b)","Md.4(1233)","Md.50(1444:8b-15b)","Md.50(1444:0b-7b)","Md.5(1234:8b-15b)","Md.5(1234:0b-7b)","Md.6(1235:8b-15b)","Md.6(1235:0b-7b)","Md.7(1236:15b)","Md.7(1236:14b)","Md.7(1236:0b-13b)"},
			{"Md.3(1237:15b)","Md.3(1237:8b-9b)","Md.3(1237:0b-7b)","Md.4(1238)","Md.50(1445:8b-15b)","Md.50(1445:0b-7b)","Md.5(1239:8b-15b)","Md.5(1239:0b-7b)","Md.6(1240:8b-15b)","Md.6(1240:0b-7b)","Md.7(1241:15b)","Md.7(1241:14b)","Md.7(1241:0b-13b)"},
			{"Md.3(1242:15b)","Md.3(1242:8b-9b)","Md.3(1242:0b-7b)","Md.4(1243)","Md.50(1446:8b-15b)","Md.50(1446:0b-7b)","Md.5(1244:8b-15b)","Md.5(1244:0b-7b)","Md.6(1245:8b-15b)","Md.6(1245:0b-7b)","Md.7(1246:15b)","Md.7(1246:14b)","Md.7(1246:0b-13b)"},
			{"Md.3(1247:15b)","Md.3(1247:8b-9b)","Md.3(1247:0b-7b)","Md.4(1248)","Md.50(1447:8b-15b)","Md.50(1447:0b-7b)","Md.5(1249:8b-15b)","Md.5(1249:0b-7b)","Md.6(1250:8b-15b)","Md.6(1250:0b-7b)","Md.7(1251:15b)","Md.7(1251:14b)","Md.7(1251:0b-13b)"},
			{"Md.3(1252:15b)","Md.3(1252:8b-9b)","Md.3(1252:0b-7b)","Md.4(1253)","Md.50(1448:8b-15b)","Md.50(1448:0b-7b)","Md.5(1254:8b-15b)","Md.5(1254:0b-7b)","Md.6(1255:8b-15b)","Md.6(1255:0b-7b)","Md.7(1256:15b)","Md.7(1256:14b)","Md.7(1256:0b-13b)"},
			{"Md.3(1257:15b)","Md.3(1257:8b-9b)","Md.3(1257:0b-7b)","Md.4(1258)","Md.50(1449:8b-15b)","Md.50(1449:0b-7b)","Md.5(1259:8b-15b)","Md.5(1259:0b-7b)","Md.6(1260:8b-15b)","Md.6(1260:0b-7b)","Md.7(1261:15b)","Md.7(1261:14b)","Md.7(1261:0b-13b)"},
			{"Md.3(1262:15b)","Md.3(1262:8b-9b)","Md.3(1262:0b-7b)","Md.4(1263)","Md.50(1450:8b-15b)","Md.50(1450:0b-7b)","Md.5(1264:8b-15b)","Md.5(1264:0b-7b)","Md.6(1265:8b-15b)","Md.6(1265:0b-7b)","Md.7(1266:15b)","Md.7(1266:14b)","Md.7(1266:0b-13b)"},
			{"Md.3(1267:15b)","Md.3(1267:8b-9b)","Md.3(1267:0b-7b)","Md.4(1268)","Md.50(1451:8b-15b)","Md.50(1451:0b-7b)","Md.5(1269:8b-15b)","Md.5(1269:0b-7b)","Md.6(1270:8b-15b)","Md.6(1270:0b-7b)","Md.7(1271:15b)","Md.7(1271:14b)","Md.7(1271:0b-13b)"},
			{"Md.3(1272:15b)","Md.3(1272:8b-9b)","Md.3(1272:0b-7b)","Md.4(1273)","Md.50(1452:8b-15b)","Md.50(1452:0b-7b)","Md.5(1274:8b-15b)","Md.5(1274:0b-7b)","Md.6(1275:8b-15b)","Md.6(1275:0b-7b)","Md.7(1276:15b)","Md.7(1276:14b)","Md.7(1276:0b-13b)"},
			{"Md.3(1277:15b)","Md.3(1277:8b-9b)","Md.3(1277:0b-7b)","Md.4(1278)","Md.50(1453:8b-15b)","Md.50(1453:0b-7b)","Md.5(1279:8b-15b)","Md.5(1279:0b-7b)","Md.6(1280:8b-15b)","Md.6(1280:0b-7b)","Md.7(1281:15b)","Md.7(1281:14b)","Md.7(1281:0b-13b)"},
			{"Md.3(1282:15b)","Md.3(1282:8b-9b)","Md.3(1282:0b-7b)","Md.4(1283)","Md.50(1454:8b-15b)","Md.50(1454:0b-7b)","Md.5(1284:8b-15b)","Md.5(1284:0b-7b)","Md.6(1285:8b-15b)","Md.6(1285:0b-7b)","Md.7(1286:15b)","Md.7(1286:14b)","Md.7(1286:0b-13b)"},
			{"Md.3(1287:15b)","Md.3(1287:8b-9b)","Md.3(1287:0b-7b)","Md.4(1288)","Md.50(1455:8b-15b)","Md.50(1455:0b-7b)","Md.5(1289:8b-15b)","Md.5(1289:0b-7b)","Md.6(1290:8b-15b)","Md.6(1290:0b-7b)","Md.7(1291:15b)","Md.7(1291:14b)","Md.7(1291:0b-13b)"}
		};
		//異常履歴
		public static string[,] ErrorHistoryAddressMap =
		{
			{"Md.9(1293)","Md.10(1294)","Md.51(1456:8b-15b)","Md.51(1456:0b-7b)","Md.11(1295:8b-15b)","Md.11(1295:0b-7b)","Md.12(1296:8b-15b)","Md.12(1296:0b-7b)"},
			{"Md.9(1297)","Md.10(1298)","Md.51(1457:8b-15b)","Md.51(1457:0b-7b)","Md.11(1299:8b-15b)","Md.11(1299:0b-7b)","Md.12(1300:8b-15b)","Md.12(1300:0b-7b)"},
			{"Md.9(1301)","Md.10(1302)","Md.51(1458:8b-15b)","Md.51(1458:0b-7b)","Md.11(1303:8b-15b)","Md.11(1303:0b-7b)","Md.12(1304:8b-15b)","Md.12(1304:0b-7b)"},
			{"Md.9(1305)","Md.10(1306)","Md.51(1459:8b-15b)","Md.51(1459:0b-7b)","Md.11(1307:8b-15b)","Md.11(1307:0b-7b)","Md.12(1308:8b-15b)","Md.12(1308:0b-7b)"},
			{"Md.9(1309)","Md.10(1310)","Md.51(1460:8b-15b)","Md.51(1460:0b-7b)","Md.11(1311:8b-15b)","Md.11(1311:0b-7b)","Md.12(1312:8b-15b)","Md.12(1312:0b-7b)"},
			{"Md.9(1313)","Md.10(1314)","Md.51(1461:8b-15b)","Md.51(1461:0b-7b)","Md.11(1315:8b-15b)","Md.11(1315:0b-7b)","Md.12(1316:8b-15b)","Md.12(1316:0b-7b)"},
			{"Md.9(1317)","Md.10(1318)","Md.51(1462:8b-15b)","Md.51(1462:0b-7b)","Md.11(1319:8b-15b)","Md.11(1319:0b-7b)","Md.12(1320:8b-15b)","Md.12(1320:0b-7b)"},
			{"Md.9(1321)","Md.10(1322)","Md.51(1463:8b-15b)","Md.51(1463:0b-7b)","Md.11(1323:8b-15b)","Md.11(1323:0b-7b)","Md.12(1324:8b-15b)","Md.12(1324:0b-7b)"},
			{"Md.9(1325)","Md.10(1326)","Md.51(1464:8b-15b)","Md.51(1464:0b-7b)","Md.11(1327:8b-15b)","Md.11(1327:0b-7b)","Md.12(1328:8b-15b)","Md.12(1328:0b-7b)"},
			{"Md.9(1329)","Md.10(1330)","Md.51(1465:8b-15b)","Md.51(1465:0b-7b)","Md.11(1331:8b-15b)","Md.11(1331:0b-7b)","Md.12(1332:8b-15b)","Md.12(1332:0b-7b)"},
			{"Md.9(1333)","Md.10(1334)","Md.51(1466:8b-15b)","Md.51(1466:0b-7b)","Md.11(1335:8b-15b)","Md.11(1335:0b-7b)","Md.12(1336:8b-15b)","Md.12(1336:0b-7b)"},
			{"Md.9(1337)","Md.10(1338)","Md.51(1467:8b-15b)","Md.51(1467:0b-7b)","Md.11(1339:8b-15b)","Md.11(1339:0b-7b)","Md.12(1340:8b-15b)","Md.12(1340:0b-7b)"},
			{"Md.9(1341)","Md.10(1342)","Md.51(1468:8b-15b)","Md.51(1468:0b-7b)","Md.11(1343:8b-15b)","Md.11(1343:0b-7b)","Md.12(1344:8b-15b)","Md.12(1344:0b-7b)"},
			{"Md.9(1345)","Md.10(1346)","Md.51(1469:8b-15b)","Md.51(1469:0b-7b)","Md.11(1347:8b-15b)","Md.11(1347:0b-7b)","Md.12(1348:8b-15b)","Md.12(1348:0b-7b)"},
			{"Md.9(1349)","Md.10(1350)","Md.51(1470:8b-15b)","Md.51(1470:0b-7b)","Md.11(1351:8b-15b)","Md.11(1351:0b-7b)","Md.12(1352:8b-15b)","Md.12(1352:0b-7b)"},
			{"Md.9(1353)","Md.10(1354)","Md.51(1471:8b-15b)","Md.51(1471:0b-7b)","Md.11(1355:8b-15b)","Md.11(1355:0b-7b)","Md.12(1356:8b-15b)","Md.12(1356:0b-7b)"}

		};

		//ワーニング履歴
		public static string[,] WarningHistoryAddressMap =
		{
			{"Md.14(1358)","Md.15(1359)","Md.52(1472:8b-15b)","Md.52(1472:0b-7b)","Md.16(1360:8b-15b)","Md.16(1360:0b-7b)","Md.17(1361:8b-15b)","Md.17(1361:0b-7b)"},
			{"Md.14(1362)","Md.15(1363)","Md.52(1473:8b-15b)","Md.52(1473:0b-7b)","Md.16(1364:8b-15b)","Md.16(1364:0b-7b)","Md.17(1365:8b-15b)","Md.17(1365:0b-7b)"},
			{"Md.14(1366)","Md.15(1367)","Md.52(1474:8b-15b)","Md.52(1474:0b-7b)","Md.16(1368:8b-15b)","Md.16(1368:0b-7b)","Md.17(1369:8b-15b)","Md.17(1369:0b-7b)"},
			{"Md.14(1370)","Md.15(1371)","Md.52(1475:8b-15b)","Md.52(1475:0b-7b)","Md.16(1372:8b-15b)","Md.16(1372:0b-7b)","Md.17(1373:8b-15b)","Md.17(1373:0b-7b)"},
			{"Md.14(1374)","Md.15(1375)","Md.52(1476:8b-15b)","Md.52(1476:0b-7b)","Md.16(1376:8b-15b)","Md.16(1376:0b-7b)","Md.17(1377:8b-15b)","Md.17(1377:0b-7b)"},
			{"Md.14(1378)","Md.15(1379)","Md.52(1477:8b-15b)","Md.52(1477:0b-7b)","Md.16(1380:8b-15b)","Md.16(1380:0b-7b)","Md.17(1381:8b-15b)","Md.17(1381:0b-7b)"},
			{"Md.14(1382)","Md.15(1383)","Md.52(1478:8b-15b)","Md.52(1478:0b-7b)","Md.16(1384:8b-15b)","Md.16(1384:0b-7b)","Md.17(1385:8b-15b)","Md.17(1385:0b-7b)"},
			{"Md.14(1386)","Md.15(1387)","Md.52(1479:8b-15b)","Md.52(1479:0b-7b)","Md.16(1388:8b-15b)","Md.16(1388:0b-7b)","Md.17(1389:8b-15b)","Md.17(1389:0b-7b)"},
			{"Md.14(1390)","Md.15(1391)","Md.52(1480:8b-15b)","Md.52(1480:0b-7b)","Md.16(1392:8b-15b)","Md.16(1392:0b-7b)","Md.17(1393:8b-15b)","Md.17(1393:0b-7b)"},
			{"Md.14(1394)","Md.15(1395)","Md.52(1481:8b-15b)","Md.52(1481:0b-7b)","Md.16(1396:8b-15b)","Md.16(1396:0b-7b)","Md.17(1397:8b-15b)","Md.17(1397:0b-7b)"},
			{"Md.14(1398)","Md.15(1399)","Md.52(1482:8b-15b)","Md.52(1482:0b-7b)","Md.16(1400:8b-15b)","Md.16(1400:0b-7b)","Md.17(1401:8b-15b)","Md.17(1401:0b-7b)"},
			{"Md.14(1402)","Md.15(1403)","Md.52(1483:8b-15b)","Md.52(1483:0b-7b)","Md.16(1404:8b-15b)","Md.16(1404:0b-7b)","Md.17(1405:8b-15b)","Md.17(1405:0b-7b)"},
			{"Md.14(1406)","Md.15(1407)","Md.52(1484:8b-15b)","Md.52(1484:0b-7b)","Md.16(1408:8b-15b)","Md.16(1408:0b-7b)","Md.17(1409:8b-15b)","Md.17(1409:0b-7b)"},
			{"Md.14(1410)","Md.15(1411)","Md.52(1485:8b-15b)","Md.52(1485:0b-7b)","Md.16(1412:8b-15b)","Md.16(1412:0b-7b)","Md.17(1413:8b-15b)","Md.17(1413:0b-7b)"},
			{"Md.14(1414)","Md.15(1415)","Md.52(1486:8b-15b)","Md.52(1486:0b-7b)","Md.16(1416:8b-15b)","Md.16(1416:0b-7b)","Md.17(1417:8b-15b)","Md.17(1417:0b-7b)"},
			{"Md.14(1418)","Md.15(1419)","Md.52(1487:8b-15b)","Md.52(1487:0b-7b)","Md.16(1420:8b-15b)","Md.16(1420:0b-7b)","Md.17(1421:8b-15b)","Md.17(1421:0b-7b)"}

		};
		#endregion
	}
}
